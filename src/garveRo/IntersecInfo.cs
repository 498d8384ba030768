namespace garveRo
{
    /// <summary>
    /// Класс, описывающий пересечение объектов. Содержит информацию об имени, имени объекта, с которым произошло пересечение
    /// </summary>
    public class IntersecInfo
    {
        private string name1;
        private string name2;//Имя пересеченного объекта
        private double sq;//площадь пересечения

        public IntersecInfo(string name1, string name2, double sq)
        {
            this.name1 = name1;
            this.name2 = name2;
            this.sq = sq;
        }

        public override string ToString()
        {
            // The area is shown with two decimals, e.g. 12.345 becomes 12.35 (or 12.34, depending
            // on the binary value).
            return "Пересечение объекта " + name1 + " с объектом " + name2 + " (площадь " + sq.ToString("0.00") + " кв.м)";
        }

        public string Name1 { get { return this.name1; } set { this.name1 = value; } }
        public string Name2 { get { return this.name2; } set { this.name2 = value; } }
        public double SQ { get { return this.sq; } set { this.sq = value; } }
    }
}
