namespace ZalveRel.Moduller.Genel
{
    // The screens' table helpers under the name the capacity plan and order list use; the same
    // helpers as Bases.Libs.PriraRo.
    public class PeraTools : Bases.Libs.PriraRo
    {
    }
}
