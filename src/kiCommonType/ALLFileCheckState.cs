/*
 * Names the lock states of a case; many members are aliases sharing a value, so comparisons and
 * switches treat them as one state.
 */
namespace kiCommonType
{
    /// <summary>
    /// Состояние блокировки дела
    /// </summary>
    public enum ALLFileCheckState
    {
        /// <summary>
        /// CheckIn, None and StandardView also equal 0, so ToString on 0 may print any of these
        /// names.
        /// </summary>
        fsVoid = 0,   // дело никем не взято
        /// <summary>
        /// CheckedByMyEmployee and Editing also equal 1.
        /// </summary>
        fsCheckout = 1,   // взято текущим пользователем
        /// <summary>
        /// CheckedByAnotherEmployee also equals 2, and a switch cannot list two aliases as separate
        /// cases.
        /// </summary>
        fsLocked = 2,   // взято другим пользователем
        CORead = 3,
        COWrite = 4,
        Check = 5,
        CheckIn = 0,
        CheckInLast = 7,
        CheckInNotLast = 8,
        CheckOut = 9,
        CheckOutYou = 10,
        CheckSelfList = 11,
        CheckedByAnotherEmployee = 2,
        CheckedByMyEmployee = 1,
        CheckedOutMe = 14,
        CheckedOutNotMe = 15,
        Editing = 1,
        FRST_ChkOK = 17,
        Locked = 18,
        NeedRefresh = 19,
        NoCheck = 20,
        None = 0,
        NotCheckOut = 22,
        NotCheckedOut = 23,
        ReadOnly = 24,
        Saved = 25,
        StandardView = 0,
        Unknown = 27,
        Unlocked = 28,
        anotherCheckOut = 29,
        bcsCAN_ADD = 30,
        bcsCAN_EDIT = 31,
        bcsNOT_EDIT = 32,
        csChecked = 33,
        csUnChecked = 34,
        csUodated = 35,
        ctCheckOut = 36,
        ctFileUsed = 37,
        ctTempOut = 38,
        fcsCheckIn = 39,
        fcsCheckOut = 40,
        fcsNone = 41,
        fileStatusClosed = 42,
        markDelete = 43,
        notCheckOut = 44,
        uvCheckedLock = 45,
        uvCheckedOut = 46
    }
}
