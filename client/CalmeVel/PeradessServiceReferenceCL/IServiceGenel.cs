namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceGenel")]
    public interface IServiceGenel {
        
        [System.ServiceModel.OperationContractAttribute()]
        USER getUser(string name);
    }
}
