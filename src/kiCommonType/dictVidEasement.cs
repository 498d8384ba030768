/*
 * Builds a fixed list of easement purposes keyed by twelve-digit string codes. The constructor
 * clears the inherited Records and adds each code and Russian description pair in ascending code
 * order: 024001000000 through 024012000000, then 024099000000 for any other purpose. Only the
 * three digits after the 024 prefix vary, so the last six digits are zero in every entry.
 */
using alvaVel;
using xmlControl;
namespace kiCommonType
{
  public class dictVidEasement : recArrayCODE 
  {
    public dictVidEasement()
      : base()
    {

      // Clearing ensures the list holds only the thirteen entries added below.
      Records.Clear();

      recRecordCODE newRec = null;

      // Codes are stored as strings, which keeps their leading zeros. This first entry covers
      // passage or driving across the plot, including free public access to a public water body
      // and its shore strip.
      newRec=new recRecordCODE("024001000000","Для прохода или проезда через земельный участок, в том числе в целях обеспечения свободного доступа граждан к водному объекту общего пользования и его береговой полосе");
      Records.Add(newRec);

      newRec = new recRecordCODE("024002000000", "Для размещения на земельном участке межевых знаков, геодезических пунктов государственных геодезических сетей, гравиметрических пунктов, нивелирных пунктов и подъездов к ним");
      Records.Add(newRec);

      newRec = new recRecordCODE("024003000000", "Для проведения дренажных и мелиоративных работ на земельном участке");
      Records.Add(newRec);

      newRec = new recRecordCODE("024004000000", "Для забора (изъятия) водных ресурсов из водных объектов и водопоя");
      Records.Add(newRec);

      newRec = new recRecordCODE("024005000000", "Для прогона сельскохозяйственных животных через земельный участок");
      Records.Add(newRec);

      newRec = new recRecordCODE("024006000000", "Для сенокошения, выпаса сельскохозяйственных животных в установленном порядке на земельных участках в сроки, продолжительность которых соответствует местным условиям и обычаям");
      Records.Add(newRec);

      newRec = new recRecordCODE("024007000000", "Для использования земельного участка в целях охоты, рыболовства, аквакультуры (рыбоводства)");
      Records.Add(newRec);

      // From 008 on, the entries cover placing utility networks, storing materials, road and rail
      // crossings, tunnels and survey work rather than everyday use of the plot.
      newRec = new recRecordCODE("024008000000", "Размещение объектов электросетевого хозяйства, тепловых сетей, водопроводных сетей, сетей водоотведения, линий и сооружений связи, линейных объектов системы газоснабжения, нефтепроводов и нефтепродуктопроводов");
      Records.Add(newRec);

      newRec = new recRecordCODE("024009000000", "Складирование строительных и иных материалов, размещение временных или вспомогательных сооружений (включая ограждения, бытовки, навесы) и (или) строительной техники");
      Records.Add(newRec);

      newRec = new recRecordCODE("024010000000", "Устройство пересечений автомобильных дорог или железнодорожных путей с железнодорожными путями общего пользования на земельных участках, находящихся в государственной собственности");
      Records.Add(newRec);

      newRec = new recRecordCODE("024011000000", "Размещение автомобильных дорог и железнодорожных путей в туннелях");
      Records.Add(newRec);

      newRec = new recRecordCODE("024012000000", "Проведение инженерных изысканий в целях подготовки документации по планировке территории, предусматривающей размещение линейных объектов федерального, регионального или местного значения");
      Records.Add(newRec);

      // The 099 code is the catch-all Other entry, kept last and apart from the 001 to 012 run.
      newRec = new recRecordCODE("024099000000", "Иное");
      Records.Add(newRec);

      
    }
  }

}
