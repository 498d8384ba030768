using aldeLia;

namespace norviVo
{
    /// <summary>
    /// Основа печати технических планов 7 и 9: разделы документа печати технического плана 8
    /// (DOCX_InputDataBuilding, DOCX_CalcData, DOCX_NewZuData_NMP, DOCX_PrintInputDataBuilding2,
    /// DOCX_PrintGeoBuildingDataMPConstruction), виды объектов и перевод сантиметров в единицы документа
    /// </summary>
    public class PrintObjOKSTemplate : PrintObjOKS8
    {
        protected const ALLObjectType OKS_TypeBuilding = ALLObjectType.otBuilding;
        protected const ALLObjectType OKS_ObjectConstruction = ALLObjectType.otConstruction;
        protected const ALLObjectType OKS_TypeRoom = ALLObjectType.otFlat;
        protected const ALLObjectType OKS_TypeUncapitalBuilding = ALLObjectType.otUncomplited;
        protected const ALLObjectType OKS_TypeIKS = ALLObjectType.otENK;

        // Сантиметры в единицы ширины таблицы документа (96 точек на дюйм)
        protected static double cx(float cm)
        {
            return cm * 37.7952766418457;
        }
    }
}
