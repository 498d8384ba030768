using aldeLia;

namespace norviVo
{
    /// <summary>
    /// Основа печати технического плана 7: разделы документа печати технического плана 8
    /// (DOCX_InputDataBuilding, DOCX_CalcData, DOCX_NewZuData_NMP) и виды объектов
    /// </summary>
    public class PrintObjOKSTemplate : PrintObjOKS8
    {
        protected const ALLObjectType OKS_TypeBuilding = ALLObjectType.otBuilding;
        protected const ALLObjectType OKS_ObjectConstruction = ALLObjectType.otConstruction;
        protected const ALLObjectType OKS_TypeRoom = ALLObjectType.otFlat;
        protected const ALLObjectType OKS_TypeUncapitalBuilding = ALLObjectType.otUncomplited;
        protected const ALLObjectType OKS_TypeIKS = ALLObjectType.otENK;
    }
}
