namespace ClientRepository
{
    // The user's answer in a dialog: IPTAL when it was cancelled or closed, EVET when it was
    // confirmed, Tamam when a row was picked.
    public enum Secim
    {
        IPTAL,
        EVET,
        // The names the plan screens read the same answers by.
        HAYIR = IPTAL,
        Reddet = IPTAL,
        Onayla = EVET,
        // The safety stock and restriction screens: a confirmed choice, and the many-rows mode.
        Evet = EVET,
        çok,
        Tamam
    }
}
