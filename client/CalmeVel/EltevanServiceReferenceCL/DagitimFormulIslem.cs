namespace CalmeVel.EltevanServiceReferenceCL {
    // How a formula's value or a limit is applied; it travels as its name.
    public enum DagitimFormulIslem {
        TOPLA, BOLME, BUYUK, BUYUKEGIT
    }
}
