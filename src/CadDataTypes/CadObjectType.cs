using aldeLia;

namespace CadDataTypes
{
    /// <summary>
    /// Kinds of capital construction objects under the classifier numbers the building page
    /// checks, each the object type it stands for.
    /// </summary>
    public static class CadObjectType
    {
        public const ALLObjectType COT_867 = ALLObjectType.otENK;           // единый недвижимый комплекс
        public const ALLObjectType COT_977 = ALLObjectType.otBuilding;      // здание
        public const ALLObjectType COT_978 = ALLObjectType.otFlat;          // помещение
        public const ALLObjectType COT_979 = ALLObjectType.otPark;          // машино-место
        public const ALLObjectType COT_980 = ALLObjectType.otConstruction;  // сооружение
        public const ALLObjectType COT_981 = ALLObjectType.otUncomplited;   // объект незавершенного строительства
    }
}
