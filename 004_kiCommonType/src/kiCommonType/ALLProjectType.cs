namespace kiCommonType
{
    /// <summary>
    /// Тип проекта
    /// </summary>
    public enum ALLProjectType
    {
        ptLandMan = 1,   // межевание
        NEW = 2,
        OP_UNKNOWN = 3,
        Object = 4,
        Parcel = 5,
        Plans = 6,
        ZU = 7,
        _NULL = 8,
        prjUpdate = 9,
        proOKS = 10,
        ptBuilding = 11,
        ptObject = 12,
        uvProjectPNPz = 13
    }
}
