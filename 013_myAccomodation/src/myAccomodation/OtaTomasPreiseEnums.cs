namespace myAccomodation
{
    /// <summary>
    /// Calc of an otaTomasPreise row: the amount is the price itself or a change of it.
    /// </summary>
    public enum OtaTomasPreiseCalcMode
    {
        OriginalPrice = 0,
        PriceModifier = 1
    }

    /// <summary>
    /// Status of an otaTomasPreise row: 0 = ready to transfer (getPreise2Transfer reads status 0),
    /// 2 = written but not yet activated (activateInsertLogie / resetInsertLogie).
    /// </summary>
    public enum OtaTomasPreisStatus
    {
        Released = 0,
        InAction = 2
    }

    /// <summary>
    /// PriceType of an otaTomasPreise row.
    /// </summary>
    public enum OtaTomasPreiseType
    {
        PreisNormal = 0,
        PreisKindAlter = 1,
        PreisFewo = 2,
        PreisHaus = 3,
        PreisVermittlung = 4,
        PreisApartmenthaus = 5
    }
}
