namespace CalmeVel.EltevanServiceReferenceCL {
    // The type of SafetyStock_Rules.Nos, which nothing fills or reads.
    public class NOS {
    }
}
