namespace xmlType
{
    public enum reqStatementGKUType
    {
        /// <summary>
        /// None is -1 and zero has no member, so a default value matches no named member.
        /// </summary>
        None = -1,
        GKU = 1,
        GKUPreviouslyAccounted = 2,
        GKUIS = 3,
        GKUAddressOwner = 4,
        FixVellenixlError = 5,
        GKUArchive = 6
    }
}
