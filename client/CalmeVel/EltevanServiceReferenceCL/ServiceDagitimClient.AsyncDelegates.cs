namespace CalmeVel.EltevanServiceReferenceCL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceDagitimClient : System.ServiceModel.ClientBase<IServiceDagitim>, IServiceDagitim {
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstScheduleListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstScheduleListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstScheduleListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstScheduleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstScheduleDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstScheduleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateDstScheduleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateDstScheduleDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDstScheduleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteDstScheduleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteDstScheduleDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteDstScheduleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertDstScheduleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertDstScheduleDelegate;
        
        private System.Threading.SendOrPostCallback oninsertDstScheduleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertJobsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertJobsDelegate;
        
        private System.Threading.SendOrPostCallback oninsertJobsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginexecuteJobsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndexecuteJobsDelegate;
        
        private System.Threading.SendOrPostCallback onexecuteJobsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstJobListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstJobListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstJobListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsaveDstParamsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsaveDstParamsDelegate;
        
        private System.Threading.SendOrPostCallback onsaveDstParamsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateDstJobDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateDstJobDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDstJobCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstSablonsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstSablonsDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstSablonsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteDstSablonDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteDstSablonDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteDstSablonCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetWmsListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetWmsListDelegate;
        
        private System.Threading.SendOrPostCallback ongetWmsListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetEnvanterGuncelFiltreDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetEnvanterGuncelFiltreDelegate;
        
        private System.Threading.SendOrPostCallback ongetEnvanterGuncelFiltreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetEnvanterGuncelFiltreTrToDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetEnvanterGuncelFiltreTrToDelegate;
        
        private System.Threading.SendOrPostCallback ongetEnvanterGuncelFiltreTrToCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstExcelDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstExcelDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstExcelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginterminateJobsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndterminateJobsDelegate;
        
        private System.Threading.SendOrPostCallback onterminateJobsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdatePlanDueDateDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdatePlanDueDateDelegate;
        
        private System.Threading.SendOrPostCallback onupdatePlanDueDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetOrderListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetOrderListDelegate;
        
        private System.Threading.SendOrPostCallback ongetOrderListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateOrderDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateOrderDelegate;
        
        private System.Threading.SendOrPostCallback onupdateOrderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteOrderSummDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteOrderSummDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteOrderSummCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetMainSizeListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetMainSizeListDelegate;
        
        private System.Threading.SendOrPostCallback ongetMainSizeListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateMainSizeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateMainSizeDelegate;
        
        private System.Threading.SendOrPostCallback onupdateMainSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteMainSizeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteMainSizeDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteMainSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertMainSizeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertMainSizeDelegate;
        
        private System.Threading.SendOrPostCallback oninsertMainSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportMainSizeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportMainSizeDelegate;
        
        private System.Threading.SendOrPostCallback onimportMainSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetBgmSizeListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetBgmSizeListDelegate;
        
        private System.Threading.SendOrPostCallback ongetBgmSizeListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSourceMinListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSourceMinListDelegate;
        
        private System.Threading.SendOrPostCallback ongetSourceMinListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSourceMinDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSourceMinDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSourceMinCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteSourceMinDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteSourceMinDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteSourceMinCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertSourceMinDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertSourceMinDelegate;
        
        private System.Threading.SendOrPostCallback oninsertSourceMinCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportSourceMinDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportSourceMinDelegate;
        
        private System.Threading.SendOrPostCallback onimportSourceMinCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetOptionsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetOptionsDelegate;
        
        private System.Threading.SendOrPostCallback ongetOptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateOptionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateOptionDelegate;
        
        private System.Threading.SendOrPostCallback onupdateOptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportOptionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportOptionDelegate;
        
        private System.Threading.SendOrPostCallback onimportOptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteOptionsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteOptionsDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteOptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdatePovsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdatePovsDelegate;
        
        private System.Threading.SendOrPostCallback onupdatePovsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeletePovsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeletePovsDelegate;
        
        private System.Threading.SendOrPostCallback ondeletePovsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginGetLogsCaptionsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndGetLogsCaptionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLogsCaptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginGetLogsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndGetLogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSalesProductsVDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSalesProductsVDelegate;
        
        private System.Threading.SendOrPostCallback ongetSalesProductsVCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSiparisMasterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSiparisMasterDelegate;
        
        private System.Threading.SendOrPostCallback ongetSiparisMasterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSiparisDatasDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSiparisDatasDelegate;
        
        private System.Threading.SendOrPostCallback ongetSiparisDatasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSiparisDatasVDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSiparisDatasVDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSiparisDatasVCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateKcmsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateKcmsDelegate;
        
        private System.Threading.SendOrPostCallback onupdateKcmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsetSameProductDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsetSameProductDelegate;
        
        private System.Threading.SendOrPostCallback onsetSameProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSameKCM_ProductDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSameKCM_ProductDelegate;
        
        private System.Threading.SendOrPostCallback ongetSameKCM_ProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsetSameStoreBulkDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsetSameStoreBulkDelegate;
        
        private System.Threading.SendOrPostCallback onsetSameStoreBulkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportKcmProductDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportKcmProductDelegate;
        
        private System.Threading.SendOrPostCallback onimportKcmProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportKcmStoreDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportKcmStoreDelegate;
        
        private System.Threading.SendOrPostCallback onimportKcmStoreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsetSameStoreDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsetSameStoreDelegate;
        
        private System.Threading.SendOrPostCallback onsetSameStoreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetBrandStoreEslenikDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetBrandStoreEslenikDelegate;
        
        private System.Threading.SendOrPostCallback ongetBrandStoreEslenikCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSameKCM_StoreDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSameKCM_StoreDelegate;
        
        private System.Threading.SendOrPostCallback ongetSameKCM_StoreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginGetProductsWithCodeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndGetProductsWithCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductsWithCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginGetProductsFromNOSDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndGetProductsFromNOSDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductsFromNOSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginGetNOSDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndGetNOSDelegate;
        
        private System.Threading.SendOrPostCallback onGetNOSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSafetyStockReportDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSafetyStockReportDelegate;
        
        private System.Threading.SendOrPostCallback ongetSafetyStockReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginCalculateSafetyStockDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndCalculateSafetyStockDelegate;
        
        private System.Threading.SendOrPostCallback onCalculateSafetyStockCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsetGeneralSettingsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsetGeneralSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onsetGeneralSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginerpEntegrasyonOnayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnderpEntegrasyonOnayDelegate;
        
        private System.Threading.SendOrPostCallback onerpEntegrasyonOnayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindagitimlariBirlestirDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddagitimlariBirlestirDelegate;
        
        private System.Threading.SendOrPostCallback ondagitimlariBirlestirCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteDagitimDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteDagitimDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteDagitimCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstOptionsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstOptionsDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstOptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstFiltersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstFiltersDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstFiltersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDagitimBaslikListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDagitimBaslikListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDagitimBaslikListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetProductsWithIdVDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetProductsWithIdVDelegate;
        
        private System.Threading.SendOrPostCallback ongetProductsWithIdVCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetEnvanterGuncelFromPoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetEnvanterGuncelFromPoDelegate;
        
        private System.Threading.SendOrPostCallback ongetEnvanterGuncelFromPoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetProductDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetProductDetailDelegate;
        
        private System.Threading.SendOrPostCallback ongetProductDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetKcmStoreCombinationsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetKcmStoreCombinationsDelegate;
        
        private System.Threading.SendOrPostCallback ongetKcmStoreCombinationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetFiltreler2Delegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetFiltreler2Delegate;
        
        private System.Threading.SendOrPostCallback ongetFiltreler2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDagitimDataDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDagitimDataDelegate;
        
        private System.Threading.SendOrPostCallback ongetDagitimDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegincreateDagitimDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndcreateDagitimDelegate;
        
        private System.Threading.SendOrPostCallback oncreateDagitimCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDagitimVeriDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDagitimVeriDelegate;
        
        private System.Threading.SendOrPostCallback ongetDagitimVeriCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDagitimRDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDagitimRDelegate;
        
        private System.Threading.SendOrPostCallback ongetDagitimRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStokGuncelDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStokGuncelDelegate;
        
        private System.Threading.SendOrPostCallback ongetStokGuncelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDgtSubeListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDgtSubeListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDgtSubeListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetErpEntegrasyonVeriDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetErpEntegrasyonVeriDelegate;
        
        private System.Threading.SendOrPostCallback ongetErpEntegrasyonVeriCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateDagitimDetayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateDagitimDetayDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDagitimDetayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetGuncelEnvanterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetGuncelEnvanterDelegate;
        
        private System.Threading.SendOrPostCallback ongetGuncelEnvanterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetKaynakEnvanterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetKaynakEnvanterDelegate;
        
        private System.Threading.SendOrPostCallback ongetKaynakEnvanterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetKaynakEnvanterPoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetKaynakEnvanterPoDelegate;
        
        private System.Threading.SendOrPostCallback ongetKaynakEnvanterPoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSiparisToplamaDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSiparisToplamaDelegate;
        
        private System.Threading.SendOrPostCallback ongetSiparisToplamaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetMaterialSizeQtyListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetMaterialSizeQtyListDelegate;
        
        private System.Threading.SendOrPostCallback ongetMaterialSizeQtyListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetMaterialSizePlnDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetMaterialSizePlnDelegate;
        
        private System.Threading.SendOrPostCallback ongetMaterialSizePlnCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateDgtMinMaxDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateDgtMinMaxDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDgtMinMaxCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetInitialDstPlnDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetInitialDstPlnDelegate;
        
        private System.Threading.SendOrPostCallback ongetInitialDstPlnCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateInitialDstPlnDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateInitialDstPlnDelegate;
        
        private System.Threading.SendOrPostCallback onupdateInitialDstPlnCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetMaterialNDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetMaterialNDelegate;
        
        private System.Threading.SendOrPostCallback ongetMaterialNCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetProductsWithIdDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetProductsWithIdDelegate;
        
        private System.Threading.SendOrPostCallback ongetProductsWithIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSevkTarihDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSevkTarihDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSevkTarihCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSendingLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSendingLimitDelegate;
        
        private System.Threading.SendOrPostCallback ongetSendingLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSendingLimitDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSendingLimitDetailDelegate;
        
        private System.Threading.SendOrPostCallback ongetSendingLimitDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSendingLimitMasterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSendingLimitMasterDelegate;
        
        private System.Threading.SendOrPostCallback ongetSendingLimitMasterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertSendingLimitMasterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertSendingLimitMasterDelegate;
        
        private System.Threading.SendOrPostCallback oninsertSendingLimitMasterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteSendingLimitDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteSendingLimitDetailDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteSendingLimitDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSendingLimitDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSendingLimitDetailDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSendingLimitDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertSendingLimitDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertSendingLimitDetailDelegate;
        
        private System.Threading.SendOrPostCallback oninsertSendingLimitDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdate_IniPlnQtyDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdate_IniPlnQtyDelegate;
        
        private System.Threading.SendOrPostCallback onupdate_IniPlnQtyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportMaterialSizeQtyDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportMaterialSizeQtyDelegate;
        
        private System.Threading.SendOrPostCallback onimportMaterialSizeQtyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportProductLifeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportProductLifeDelegate;
        
        private System.Threading.SendOrPostCallback onimportProductLifeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportSalesFactorDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportSalesFactorDelegate;
        
        private System.Threading.SendOrPostCallback onimportSalesFactorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportStrCapacityDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportStrCapacityDelegate;
        
        private System.Threading.SendOrPostCallback onimportStrCapacityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstMasterListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstMasterListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstMasterListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstDetailsDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStrPriMasterDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStrPriMasterDelegate;
        
        private System.Threading.SendOrPostCallback ongetStrPriMasterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertMagazaSiraDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertMagazaSiraDelegate;
        
        private System.Threading.SendOrPostCallback oninsertMagazaSiraCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStrPriDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStrPriDetailDelegate;
        
        private System.Threading.SendOrPostCallback ongetStrPriDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertMagazaSiraDetayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertMagazaSiraDetayDelegate;
        
        private System.Threading.SendOrPostCallback oninsertMagazaSiraDetayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteMagazaSiraDetayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteMagazaSiraDetayDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteMagazaSiraDetayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateMagazaSiraDetayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateMagazaSiraDetayDelegate;
        
        private System.Threading.SendOrPostCallback onupdateMagazaSiraDetayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginurunMagazaKisitlaDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndurunMagazaKisitlaDelegate;
        
        private System.Threading.SendOrPostCallback onurunMagazaKisitlaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetProjectDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetProjectDelegate;
        
        private System.Threading.SendOrPostCallback ongetProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetGeneralSettingsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetGeneralSettingsDelegate;
        
        private System.Threading.SendOrPostCallback ongetGeneralSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStrMtrComDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStrMtrComDelegate;
        
        private System.Threading.SendOrPostCallback ongetStrMtrComCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateStrMtrComDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateStrMtrComDelegate;
        
        private System.Threading.SendOrPostCallback onupdateStrMtrComCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertStrMtrComDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertStrMtrComDelegate;
        
        private System.Threading.SendOrPostCallback oninsertStrMtrComCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetEnumDetailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetEnumDetailDelegate;
        
        private System.Threading.SendOrPostCallback ongetEnumDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportStrMtrComDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportStrMtrComDelegate;
        
        private System.Threading.SendOrPostCallback onimportStrMtrComCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStrSizeLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStrSizeLimitDelegate;
        
        private System.Threading.SendOrPostCallback ongetStrSizeLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateStrSizeLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateStrSizeLimitDelegate;
        
        private System.Threading.SendOrPostCallback onupdateStrSizeLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertStrSizeLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertStrSizeLimitDelegate;
        
        private System.Threading.SendOrPostCallback oninsertStrSizeLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteStrSizeLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteStrSizeLimitDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteStrSizeLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSalesFactorDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSalesFactorDelegate;
        
        private System.Threading.SendOrPostCallback ongetSalesFactorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSalesFactorDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSalesFactorDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSalesFactorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStrPhysicalCpcDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStrPhysicalCpcDelegate;
        
        private System.Threading.SendOrPostCallback ongetStrPhysicalCpcCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateStrPhysicalCpcDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateStrPhysicalCpcDelegate;
        
        private System.Threading.SendOrPostCallback onupdateStrPhysicalCpcCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginImportDataFromExcelDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndImportDataFromExcelDelegate;
        
        private System.Threading.SendOrPostCallback onImportDataFromExcelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportOrderDtDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportOrderDtDelegate;
        
        private System.Threading.SendOrPostCallback onimportOrderDtCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportOrderDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportOrderDelegate;
        
        private System.Threading.SendOrPostCallback onimportOrderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstCapDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstCapDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstCapCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstSipDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstSipDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstSipCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstSablonDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstSablonDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstSablonCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDstSablonListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDstSablonListDelegate;
        
        private System.Threading.SendOrPostCallback ongetDstSablonListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginsaveDstSablonDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndsaveDstSablonDelegate;
        
        private System.Threading.SendOrPostCallback onsaveDstSablonCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteDagitimDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteDagitimDetailsDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteDagitimDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetProductLifeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetProductLifeDelegate;
        
        private System.Threading.SendOrPostCallback ongetProductLifeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetDepoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetDepoDelegate;
        
        private System.Threading.SendOrPostCallback ongetDepoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetInitialStoreCpcPlanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetInitialStoreCpcPlanDelegate;
        
        private System.Threading.SendOrPostCallback ongetInitialStoreCpcPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetInitialCpcPlanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetInitialCpcPlanDelegate;
        
        private System.Threading.SendOrPostCallback ongetInitialCpcPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportStoreCpcPlanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportStoreCpcPlanDelegate;
        
        private System.Threading.SendOrPostCallback onimportStoreCpcPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportGrStoreCpcPlanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportGrStoreCpcPlanDelegate;
        
        private System.Threading.SendOrPostCallback onimportGrStoreCpcPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSafetyStockDatasDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSafetyStockDatasDelegate;
        
        private System.Threading.SendOrPostCallback ongetSafetyStockDatasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateSafetyStockDatasDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateSafetyStockDatasDelegate;
        
        private System.Threading.SendOrPostCallback onupdateSafetyStockDatasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginStoreCpcGroupDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndStoreCpcGroupDelegate;
        
        private System.Threading.SendOrPostCallback onStoreCpcGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateStoreCpcPlanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateStoreCpcPlanDelegate;
        
        private System.Threading.SendOrPostCallback onupdateStoreCpcPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetStoreCpcMonthDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetStoreCpcMonthDelegate;
        
        private System.Threading.SendOrPostCallback ongetStoreCpcMonthCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetCpcPlanXlDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetCpcPlanXlDelegate;
        
        private System.Threading.SendOrPostCallback ongetCpcPlanXlCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateDepoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateDepoDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDepoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateWmsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateWmsDelegate;
        
        private System.Threading.SendOrPostCallback onupdateWmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateWmsWHDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateWmsWHDelegate;
        
        private System.Threading.SendOrPostCallback onupdateWmsWHCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteInvOnwayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteInvOnwayDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteInvOnwayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindgt_testDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddgt_testDelegate;
        
        private System.Threading.SendOrPostCallback ondgt_testCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportDstDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportDstDelegate;
        
        private System.Threading.SendOrPostCallback onimportDstCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetSimOptDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetSimOptDelegate;
        
        private System.Threading.SendOrPostCallback ongetSimOptCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetParcelLimitListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetParcelLimitListDelegate;
        
        private System.Threading.SendOrPostCallback ongetParcelLimitListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateParcelLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateParcelLimitDelegate;
        
        private System.Threading.SendOrPostCallback onupdateParcelLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteParcelLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteParcelLimitDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteParcelLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertParcelLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertParcelLimitDelegate;
        
        private System.Threading.SendOrPostCallback oninsertParcelLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportParcelLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportParcelLimitDelegate;
        
        private System.Threading.SendOrPostCallback onimportParcelLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegingetMinMaxLimitListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndgetMinMaxLimitListDelegate;
        
        private System.Threading.SendOrPostCallback ongetMinMaxLimitListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginupdateMinMaxLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndupdateMinMaxLimitDelegate;
        
        private System.Threading.SendOrPostCallback onupdateMinMaxLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegindeleteMinMaxLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEnddeleteMinMaxLimitDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteMinMaxLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBegininsertMinMaxLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndinsertMinMaxLimitDelegate;
        
        private System.Threading.SendOrPostCallback oninsertMinMaxLimitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.BeginOperationDelegate onBeginimportMinMaxLimitDelegate;
        
        private System.ServiceModel.ClientBase<IServiceDagitim>.EndOperationDelegate onEndimportMinMaxLimitDelegate;
        
        private System.Threading.SendOrPostCallback onimportMinMaxLimitCompletedDelegate;
    }
}
