using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceScm")]
    public interface IServiceScm {
        
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_COLOR_S[] getRenkList();
        
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_SIZE[] getSizeList();
    }
}
