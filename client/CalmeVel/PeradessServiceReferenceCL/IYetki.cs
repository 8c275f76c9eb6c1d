/*
 * Declares the two list operations that YetkiClient forwards, bound to configuration endpoints by
 * the contract name IYetki.
 */
namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IYetki")]
    public interface IYetki {
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_YTK_CROSS_MENU_S[] getYtkMenuList();
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_YTK_CROSS_COMPANY_S[] getYtkCompanyList();
    }
}
