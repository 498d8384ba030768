namespace kiCommonType
{
    /// <summary>
    /// Тип проекта
    /// </summary>
    public enum ALLProjectType
    {
        ptLandMan = 1,   // межевание: the one type that every page and dialog names its own way
        NEW = ptLandMan,
        OP_UNKNOWN = ptLandMan,
        Object = ptLandMan,
        Parcel = ptLandMan,
        Plans = ptLandMan,
        ZU = ptLandMan,
        _NULL = 8,
        prjUpdate = ptLandMan,
        proOKS = ptLandMan,
        ptBuilding = ptLandMan,
        ptObject = ptLandMan,
        uvProjectPNPz = ptLandMan
    }
}
