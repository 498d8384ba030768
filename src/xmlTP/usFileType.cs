namespace xmlTP
{
    /// <summary>
    /// File types of the technical plan, by their ALLFileType numbers.
    /// </summary>
    public enum usFileType
    {
        Flat = 6,
        Building = 7,
        Constructions = 8
    }

    /// <summary>
    /// Package types: 1 and 4 show the statement rows of the rubric dialog.
    /// </summary>
    public enum usPackageType
    {
        Individplota = 1,
        Obnovlenie = 4
    }
}
