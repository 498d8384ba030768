namespace xmlKPT
{
    /// <summary>
    /// Builds the named section for data entered into the cadastre and delegates its content to
    /// eExistParcel6.
    /// </summary>
    public class eSpecifyParcels6: BaseXML6
    {
        /// <summary>
        /// конструктор для раздела XML-файла, описывающего сведения, вносимые в ГКН.
        /// </summary>
        /// <param name="doc">XML-документ</param>
        /// <param name="Name">Название раздела</param>
        /// <param name="obj">выбранный объект недвижимости из дерева объектов</param>
        /// <param name="CoordSys_GUID">GUID системы координат</param>
        /// <param name="changeXY">признак необходимости изменения расположения координат X и У</param>
        public eSpecifyParcels6(System.Xml.XmlDocument doc, string Name, 
                kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, 
                bool changeXY, bool related, xmlMP.frmRubric frm, string dest)
        {
            // запоминаем документ
            Doc = doc;

            // создаем блок, имя которому дали при вызове конструктора - описывает сведения, вносимые в ГКН
            Node = Doc.CreateElement(Name);
                // ЗАПОМИНАЕМ объекты изменения и образования
            System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> Found = 
                     new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();
            // notFound holds plots that are new in the block, and deleted holds plots missing from
            // the current version.
            System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> notFound = 
                    new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();
            // The three lists are filled only for a block (Kvartal). For any other object they are
            // passed on empty.
            System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> deleted = 
                    new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();
            // Compares the block's plots with the earlier version of the same vellenixl number,
            // matching by vellenixl number only. A parent lookup that returns null is not handled
            // here.
            if (obj.zuName == kiCommonType.ALLZUName.Kvartal)
            {
                // все объекты входящие в квартал
                kiCommonType.ALLObjectInfoItem[] Objects = obj.GetChildList(true);
                // все объекты входящие в первоначальную версию квартала
                kiCommonType.ALLObjectInfoItem[] Objects_old =
                   obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);
                // объекты старой версии, которые не найдены в новой версии - удалённые
                foreach (kiCommonType.ALLObjectInfoItem exis_OldObject in Objects_old)
                {
                    bool is_found = false;
                    foreach (kiCommonType.ALLObjectInfoItem newObject in Objects)
                    {
                        if (exis_OldObject.zuVellenixlNumber == newObject.zuVellenixlNumber)
                            is_found = true;
                    }
                    // Plots present only in the old version are collected as deleted. Duplicate
                    // numbers in the old list are added once for each copy.
                    if (is_found == false) deleted.Add(exis_OldObject);
                }
                // заполняем массив - объекты, которые есть в родительском кварале
                foreach (kiCommonType.ALLObjectInfoItem exis_Object in Objects)
                {
                    bool is_found = false;
                    foreach (kiCommonType.ALLObjectInfoItem exis_OldObject in Objects_old)
                    {
                        if (exis_OldObject.zuVellenixlNumber == exis_Object.zuVellenixlNumber)
                            is_found = true;
                    }
                    // и если признак есть в родительском документе, 
                    // то присоединяем их к массиву - FoundItems
                    if (is_found == true) Found.Add(exis_Object);
                    else
                    {
                        // а если признак не совпадает, то это 
                        // присоединяем их  массиву - notFoundItems - новые объекты
                        notFound.Add(exis_Object);
                    }
                }
            }
            //2005 "ExistParcel" - ИЗМЕНЕННЫЕ сведения
            System.Xml.XmlNode node = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY,
                 Found.ToArray(), notFound.ToArray(), deleted.ToArray(), frm, dest).
                 Node;
            // The related flag is accepted but not used in this constructor.
            Node.AppendChild(node);
        }
    }
}
