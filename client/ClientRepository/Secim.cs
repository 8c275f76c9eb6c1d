namespace ClientRepository
{
    // The user's answer in a dialog: IPTAL when it was cancelled or closed, EVET when it was
    // confirmed.
    public enum Secim
    {
        IPTAL,
        EVET,
        // The names the plan screens read the same answers by.
        HAYIR = IPTAL,
        Reddet = IPTAL,
        Onayla = EVET
    }
}
