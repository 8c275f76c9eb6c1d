namespace ZalveRel.Moduller.MButce.ButceTable.CalcFields
{
    // The state of a budget's formulas, handed from the load to the budget table.
    public enum FormulDurum
    {
    }
}
