namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceButce")]
    public interface IServiceButce {
        
        [System.ServiceModel.OperationContractAttribute()]
        GenelAyarlarSurrogate[] getGenelAyarlar();
    }
}
