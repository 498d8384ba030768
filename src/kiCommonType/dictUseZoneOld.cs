/*
 * Builds a fixed table of land-use categories. The constructor empties the inherited Records
 * collection and then appends one code/description pair per category, in one straight sequence
 * with no branches or loops. The tree is encoded only in the digits of each code. No parent
 * reference is passed to recRecordCODE, so anything that walks the tree must work out each parent
 * from the code text. Nothing is read from outside, and the table is complete when the constructor
 * returns. The descriptions are Cyrillic string literals, so the source must stay in an encoding
 * that keeps Cyrillic, or the stored texts will change when the file is compiled.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    /// <summary>
    /// Reference list for the older land-use classification. Each record pairs a twelve-digit code,
    /// held as text, with its description. The whole list is fixed in the constructor, so every new
    /// instance builds its own full copy.
    /// </summary>
    public class dictUseZoneOld : recArrayCODE
    {
        /// <summary>
        /// Fills the list in one pass. Nothing here reads input or can fail beyond the record
        /// constructors themselves.
        /// </summary>
        public dictUseZoneOld()
        {
            // Clearing first means the list holds exactly the entries added below, whatever
            // Records held on entry. Without it, calling this on a non-empty list would leave
            // stale or doubled codes.
            Records.Clear();
            // Every code here is exactly twelve digits, split as 3+3+2+2+2. The first three digits
            // ("141" to "147") name the top group, the next three a subgroup, and the last three
            // pairs deeper levels. An all-zero tail marks an unused level, so this code is the
            // head of group 141. Entries are added in strictly ascending code order, which places
            // each parent before its children. A new code inserted anywhere else breaks that
            // pattern. Codes are unique within the list, but descriptions are not.
            Records.Add(new recRecordCODE("141000000000", "Для размещения объектов сельскохозяйственного назначения и сельскохозяйственных угодий")); 
            // 141001000000 opens the first subgroup of group 141. Unlike the subgroups after it,
            // it has children: the four third-level entries 141001010000 to 141001040000 on the
            // next lines.
            Records.Add(new recRecordCODE("141001000000", "Для сельскохозяйственного производства")); 
            // This is the third level. Pair three is 01 and pairs four and five stay 00, so this
            // code sits two steps below 141000000000.
            Records.Add(new recRecordCODE("141001010000", "Для использования в качестве сельскохозяйственных угодий")); 
            // Nothing in the constructor checks the numbering. A gap, a repeated code or an
            // out-of-order code would be added exactly as written, so the ascending 01, 02, 03, 04
            // run is kept only by hand.
            Records.Add(new recRecordCODE("141001020000", "Для размещения зданий, строений, сооружений, используемых для производства, хранения и первичной переработки сельскохозяйственной продукции")); 
            Records.Add(new recRecordCODE("141001030000", "Для размещения внутрихозяйственных дорог и коммуникаций"));
            // This is the last child of subgroup 001. The next code, 141002000000, sorts after it
            // because the sixth character is the first one that differs, '1' against '2'.
            Records.Add(new recRecordCODE("141001040000", "Для размещения водных объектов")); 
            // A subgroup with zeros in all three trailing pairs and no following entries that
            // share its first six digits has no children. Here 141002000000 is a leaf directly
            // under 141000000000.
            Records.Add(new recRecordCODE("141002000000", "Для ведения крестьянского(фермерского) хозяйства")); 
            // From here to 141014000000, every subgroup of group 141 has zeros in all three
            // trailing pairs. No later code shares its first six digits, so a search by six-digit
            // prefix finds only the entry itself.
            Records.Add(new recRecordCODE("141003000000", "Для ведения личного подсобного хозяйства")); 
            Records.Add(new recRecordCODE("141004000000", "Для ведения гражданами садоводства и огородничества")); 
            Records.Add(new recRecordCODE("141005000000", "Для ведения гражданами животноводства")); 
            Records.Add(new recRecordCODE("141006000000", "Для дачного строительства")); 
            Records.Add(new recRecordCODE("141007000000", "Для размещения древесно - кустарниковой растительности, предназначенной для защиты земель от воздействия негативных(вредных) природных, антропогенных и техногенных явлений")); 
            Records.Add(new recRecordCODE("141008000000", "Для научно-исследовательских целей")); 
            Records.Add(new recRecordCODE("141009000000", "Для учебных целей")); 
            // The subgroup field is three digits wide, so 010 is the tenth subgroup here, not a
            // change of level. The field allows codes 001 to 999, far more than the two-digit
            // pairs that follow it.
            Records.Add(new recRecordCODE("141010000000", "Для сенокошения и выпаса скота гражданами")); 
            Records.Add(new recRecordCODE("141011000000", "Фонд перераспределения")); 
            Records.Add(new recRecordCODE("141012000000", "Для размещения объектов охотничьего хозяйства")); 
            Records.Add(new recRecordCODE("141013000000", "Для размещения объектов рыбного хозяйства")); 
            // This closes group 141 after fourteen subgroups, 001 to 014. As strings,
            // "141014000000" sorts before "142000000000" because the third character decides, '1'
            // against '2'.
            Records.Add(new recRecordCODE("141014000000", "Для иных видов сельскохозяйственного использования")); 
            // Head of group 142. Its seven subgroups, 001 to 007, follow. Only 001, 002 and 004
            // have third-level children.
            Records.Add(new recRecordCODE("142000000000", "Для размещения объектов, характерных для населённых пунктов")); 
            // The residential subgroup. One of its children, 142001020000, has its own
            // fourth-level run, so this branch goes one level deeper than its siblings.
            Records.Add(new recRecordCODE("142001000000", "Для объектов жилой застройки")); 
            // This is a third-level leaf. No later code starts with 14200101, so no entry sits
            // below it.
            Records.Add(new recRecordCODE("142001010000", "Для индивидуальной жилой застройки")); 
            // Parent of the four fourth-level entries 142001020100 to 142001020400 that follow.
            Records.Add(new recRecordCODE("142001020000", "Для многоквартирной застройки")); 
            // Fourth-level example: 142001020100 sits under 142001020000 (multi-apartment
            // building), which sits under 142001000000, which sits under 142000000000. Each parent
            // is the child's code with the last non-zero pair set back to "00".
            Records.Add(new recRecordCODE("142001020100", "Для малоэтажной застройки")); 
            Records.Add(new recRecordCODE("142001020200", "Для среднеэтажной застройки")); 
            Records.Add(new recRecordCODE("142001020300", "Для многоэтажной застройки")); 
            // This catch-all is the last of the four fourth-level children. The next entry goes
            // back to the third level.
            Records.Add(new recRecordCODE("142001020400", "Для иных видов жилой застройки")); 
            // Ascending order holds across the level change. "142001020400" sorts before
            // "142001030000" because the eighth character is '2' against '3'.
            Records.Add(new recRecordCODE("142001030000", "Для размещения объектов дошкольного, начального, общего и среднего (полного)общего образования")); 
            // Last third-level child of the residential subgroup. The next line opens subgroup
            // 002.
            Records.Add(new recRecordCODE("142001040000", "Для размещения иных объектов, допустимых в жилых зонах и не перечисленных в классификаторе")); 
            // The public and business subgroup. It has seventeen third-level children, 01 to 17,
            // the longest sibling run anywhere in the table.
            Records.Add(new recRecordCODE("142002000000", "Для объектов общественно - делового значения")); 
            Records.Add(new recRecordCODE("142002010000", "Для размещения объектов социального и коммунально - бытового назначения")); 
            Records.Add(new recRecordCODE("142002020000", "Для размещения объектов здравоохранения")); 
            Records.Add(new recRecordCODE("142002030000", "Для размещения объектов культуры")); 
            // Of those seventeen children, only 142002040000 has children of its own: the retail
            // and wholesale entries on the next two lines.
            Records.Add(new recRecordCODE("142002040000", "Для размещения объектов торговли")); 
            Records.Add(new recRecordCODE("142002040100", "Для размещения объектов розничной торговли")); 
            Records.Add(new recRecordCODE("142002040200", "Для размещения объектов оптовой торговли")); 
            // This goes back to the third level after 142002040200. The sixth pair of digits, 05
            // against 04, keeps it in ascending order.
            Records.Add(new recRecordCODE("142002050000", "Для размещения объектов общественного питания")); 
            Records.Add(new recRecordCODE("142002060000", "Для размещения объектов предпринимательской деятельности")); 
            Records.Add(new recRecordCODE("142002070000", "Для размещения объектов среднего профессионального и высшего профессионального образования")); 
            Records.Add(new recRecordCODE("142002080000", "Для размещения административных зданий")); 
            Records.Add(new recRecordCODE("142002090000", "Для размещения научно - исследовательских учреждений")); 
            // The third field is a two-digit decimal pair, so "10" here follows "09" on the
            // previous line as the tenth sibling, not a new level. Codes run up to 142002170000,
            // and the field cannot exceed 99 siblings.
            Records.Add(new recRecordCODE("142002100000", "Для размещения культовых зданий")); 
            Records.Add(new recRecordCODE("142002110000", "Для стоянок автомобильного транспорта")); 
            Records.Add(new recRecordCODE("142002120000", "Для размещения объектов делового назначения, в том числе офисных центров")); 
            Records.Add(new recRecordCODE("142002130000", "Для размещения объектов финансового назначения")); 
            Records.Add(new recRecordCODE("142002140000", "Для размещения гостиниц")); 
            Records.Add(new recRecordCODE("142002150000", "Для размещения подземных или многоэтажных гаражей")); 
            // These third-level siblings are all leaves. Each has zeros in the last two pairs, and
            // no later entry extends its eight-digit prefix.
            Records.Add(new recRecordCODE("142002160000", "Для размещения индивидуальных гаражей")); 
            // The "other" entry closes the seventeen-child run at 17.
            Records.Add(new recRecordCODE("142002170000", "Для размещения иных объектов общественно - делового значения, обеспечивающих жизнь граждан")); 
            // A leaf subgroup between two subgroups that both have children. Its six-digit prefix
            // 142003 is used by no other code.
            Records.Add(new recRecordCODE("142003000000", "Для общего пользования(уличная сеть)")); 
            // The special-purpose subgroup has five third-level leaves, 01 to 05, and no fourth
            // level.
            Records.Add(new recRecordCODE("142004000000", "Для размещения объектов специального назначения")); 
            Records.Add(new recRecordCODE("142004010000", "Для размещения кладбищ")); 
            Records.Add(new recRecordCODE("142004020000", "Для размещения крематориев")); 
            Records.Add(new recRecordCODE("142004030000", "Для размещения скотомогильников")); 
            Records.Add(new recRecordCODE("142004040000", "Под объектами размещения отходов потребления")); 
            Records.Add(new recRecordCODE("142004050000", "Под иными объектами специального назначения")); 
            // Subgroups 005 to 007 are leaves. The last of them, 142007000000, is the catch-all
            // that ends group 142.
            Records.Add(new recRecordCODE("142005000000", "Для размещения коммунальных, складских объектов")); 
            Records.Add(new recRecordCODE("142006000000", "Для размещения объектов жилищно - коммунального хозяйства")); 
            // The next code, 143000000000, starts a new group. The third character changes from
            // '2' to '3', so the ascending order still holds.
            Records.Add(new recRecordCODE("142007000000", "Для иных видов использования, характерных для населённых пунктов")); 
            // Head of group 143. It has the deepest nesting in the list. Its description repeats
            // the full list of subgroup topics, so it is the longest top-level text.
            Records.Add(new recRecordCODE("143000000000", "Для размещения объектов промышленности, энергетики, транспорта, связи, радиовещания, телевидения, информатики, обеспечения космической деятельности, обороны, безопасности и иного специального назначения")); 
            // The industry subgroup has three third-level entries. Only the first one,
            // 143001010000, has children: seven fourth-level entries, 0100 to 0700.
            Records.Add(new recRecordCODE("143001000000", "Для размещения промышленных объектов")); 
            Records.Add(new recRecordCODE("143001010000", "Для размещения производственных и административных зданий, строений, сооружений и обслуживающих их объектов")); 
            Records.Add(new recRecordCODE("143001010100", "Для размещения производственных зданий")); 
            Records.Add(new recRecordCODE("143001010200", "Для размещения коммуникаций")); 
            Records.Add(new recRecordCODE("143001010300", "Для размещения подъездных путей")); 
            Records.Add(new recRecordCODE("143001010400", "Для размещения складских помещений")); 
            // This description is identical to the one for 142002080000. A lookup by description
            // can therefore match two different codes, and only the code identifies the entry.
            Records.Add(new recRecordCODE("143001010500", "Для размещения административных зданий")); 
            Records.Add(new recRecordCODE("143001010600", "Для размещения культурно - бытовых зданий")); 
            // Last of the seven fourth-level children of 143001010000.
            Records.Add(new recRecordCODE("143001010700", "Для размещения иных сооружений промышленности")); 
            // Going back to the third level keeps ascending order. "143001010700" sorts before
            // "143001020000" because the eighth character is '1' against '2'.
            Records.Add(new recRecordCODE("143001020000", "Для добычи и разработки полезных ископаемых")); 
            // Last third-level entry of the industry subgroup. It has no fourth-level children.
            Records.Add(new recRecordCODE("143001030000", "Для размещения иных объектов промышленности")); 
            // The energy subgroup has three third-level entries. The first two have eight and five
            // fourth-level children, and the third is a leaf.
            Records.Add(new recRecordCODE("143002000000", "Для размещения объектов энергетики")); 
            Records.Add(new recRecordCODE("143002010000", "Для размещения электростанций и обслуживающих сооружений и объектов")); 
            Records.Add(new recRecordCODE("143002010100", "Для размещения гидроэлектростанций")); 
            Records.Add(new recRecordCODE("143002010200", "Для размещения атомных станций")); 
            Records.Add(new recRecordCODE("143002010300", "Для размещения ядерных установок")); 
            Records.Add(new recRecordCODE("143002010400", "Для размещения пунктов хранения ядерных материалов и радиоактивных веществ энергетики")); 
            Records.Add(new recRecordCODE("143002010500", "Для размещения хранилищ радиоактивных отходов")); 
            Records.Add(new recRecordCODE("143002010600", "Для размещения тепловых станций")); 
            Records.Add(new recRecordCODE("143002010700", "Для размещения иных типов электростанций")); 
            // The fourth pair reaches 08 here, the longest fourth-level run in the energy branch.
            Records.Add(new recRecordCODE("143002010800", "Для размещения иных обслуживающих сооружений и объектов")); 
            // Power-grid entry. Its five children, 0100 to 0500, follow on the next lines.
            Records.Add(new recRecordCODE("143002020000", "Для размещения объектов электросетевого хозяйства")); 
            Records.Add(new recRecordCODE("143002020100", "Для размещения воздушных линий электропередачи")); 
            Records.Add(new recRecordCODE("143002020200", "Для размещения наземных сооружений кабельных линий электропередачи")); 
            Records.Add(new recRecordCODE("143002020300", "Для размещения подстанций")); 
            Records.Add(new recRecordCODE("143002020400", "Для размещения распределительных пунктов")); 
            Records.Add(new recRecordCODE("143002020500", "Для размещения других сооружений и объектов электросетевого хозяйства")); 
            // Third-level leaf that closes the energy subgroup before transport begins at
            // 143003000000.
            Records.Add(new recRecordCODE("143002030000", "Для размещения иных объектов энергетики")); 
            // The transport subgroup has six third-level entries, 01 to 06. Only the last one is a
            // leaf, and the deepest path in the table runs through the first one.
            Records.Add(new recRecordCODE("143003000000", "Для размещения объектов транспорта")); 
            Records.Add(new recRecordCODE("143003010000", "Для размещения и эксплуатации объектов железнодорожного транспорта")); 
            Records.Add(new recRecordCODE("143003010100", "Для размещения железнодорожных путей и их конструктивных элементов")); 
            Records.Add(new recRecordCODE("143003010200", "Для размещения полос отвода железнодорожных путей")); 
            // Parent of the three fifth-level entries that follow. Its very long text is stored as
            // written, because no length limit is applied anywhere in the constructor.
            Records.Add(new recRecordCODE("143003010300", "Для размещения, эксплуатации, расширения и реконструкции строений, зданий, сооружений, в том числе железнодорожных вокзалов, железнодорожных станций, а также устройств и других объектов, необходимых для эксплуатации, содержания, строительства, реконструкции, ремонта, развития наземных и подземных зданий, строений, сооружений, устройств и других объектов железнодорожного транспорта")); 
            // The only entries that use the last pair are 143003010301 to 143003010303, all
            // children of 143003010300. That makes five levels here: 143000000000 > 143003000000 >
            // 143003010000 > 143003010300 > 143003010301.
            Records.Add(new recRecordCODE("143003010301", "Для размещения железнодорожных вокзалов")); 
            // A fifth-level sibling. It differs from 143003010301 only in the last two characters.
            Records.Add(new recRecordCODE("143003010302", "Для размещения железнодорожных станций")); 
            Records.Add(new recRecordCODE("143003010303", "Для размещения устройств и других объектов, необходимых для эксплуатации, содержания, строительства, реконструкции, ремонта, развития наземных и подземных зданий, строений, сооружений, устройств и других объектов железнодорожного транспорта")); 
            // Moving from the fifth level back to the third keeps ascending order. "143003010303"
            // sorts before "143003020000" because the eighth character is '1' against '2'.
            Records.Add(new recRecordCODE("143003020000", "Для размещения и эксплуатации объектов автомобильного транспорта и объектов дорожного хозяйства")); 
            Records.Add(new recRecordCODE("143003020100", "Для размещения автомобильных дорог и их конструктивных элементов")); 
            Records.Add(new recRecordCODE("143003020200", "Для размещения полос отвода")); 
            Records.Add(new recRecordCODE("143003020300", "Для размещения объектов дорожного сервиса в полосах отвода автомобильных дорог")); 
            Records.Add(new recRecordCODE("143003020400", "Для размещения дорожных сооружений")); 
            Records.Add(new recRecordCODE("143003020500", "Для размещения автовокзалов и автостанций")); 
            Records.Add(new recRecordCODE("143003020600", "Для размещения иных объектов автомобильного транспорта и дорожного хозяйства")); 
            // The water-transport entry has four fourth-level children, 0100 to 0400.
            Records.Add(new recRecordCODE("143003030000", "Для размещения и эксплуатации объектов морского, внутреннего водного транспорта")); 
            Records.Add(new recRecordCODE("143003030100", "Для размещения искусственно созданных внутренних водных путей")); 
            Records.Add(new recRecordCODE("143003030200", "Для размещения морских и речных портов, причалов, пристаней")); 
            Records.Add(new recRecordCODE("143003030300", "Для размещения иных объектов морского, внутреннего водного транспорта")); 
            // This entry follows the catch-all 143003030300 ("other objects") under the same
            // parent. An "other" entry is therefore not always the last child of its parent, and
            // position gives no meaning.
            Records.Add(new recRecordCODE("143003030400", "Для выделения береговой полосы")); 
            // Air transport has four fourth-level children, 0100 to 0400, with no catch-all after
            // the "other ground objects" entry.
            Records.Add(new recRecordCODE("143003040000", "Для размещения и эксплуатации объектов воздушного транспорта")); 
            Records.Add(new recRecordCODE("143003040100", "Для размещения аэропортов и аэродромов")); 
            Records.Add(new recRecordCODE("143003040200", "Для размещения аэровокзалов")); 
            Records.Add(new recRecordCODE("143003040300", "Для размещения взлетно - посадочных полос")); 
            Records.Add(new recRecordCODE("143003040400", "Для размещения иных наземных объектов воздушного транспорта")); 
            // Pipeline transport has four fourth-level children. Two of them, 0300 and 0400, are
            // both "other" entries with different wording.
            Records.Add(new recRecordCODE("143003050000", "Для размещения и эксплуатации объектов трубопроводного транспорта")); 
            Records.Add(new recRecordCODE("143003050100", "Для размещения нефтепроводов")); 
            Records.Add(new recRecordCODE("143003050200", "Для размещения газопроводов")); 
            Records.Add(new recRecordCODE("143003050300", "Для размещения иных трубопроводов")); 
            Records.Add(new recRecordCODE("143003050400", "Для размещения иных объектов трубопроводного транспорта")); 
            // Third-level leaf that ends the transport subgroup.
            Records.Add(new recRecordCODE("143003060000", "Для размещения и эксплуатации иных объектов транспорта")); 
            // The communications subgroup has six third-level leaves, 01 to 06, and no fourth
            // level.
            Records.Add(new recRecordCODE("143004000000", "Для размещения объектов связи, радиовещания, телевидения, информатики")); 
            Records.Add(new recRecordCODE("143004010000", "Для размещения эксплуатационных предприятий связи и обслуживания линий связи")); 
            Records.Add(new recRecordCODE("143004020000", "Для размещения кабельных, радиорелейных и воздушных линий связи и линий радиофикации на трассах кабельных и воздушных линий связи и радиофикации и их охранные зоны")); 
            Records.Add(new recRecordCODE("143004030000", "Для размещения подземных кабельных и воздушных линий связи и радиофикации и их охранные зоны")); 
            Records.Add(new recRecordCODE("143004040000", "Для размещения наземных и подземных необслуживаемых усилительных пунктов на кабельных линиях связи и их охранные зоны")); 
            Records.Add(new recRecordCODE("143004050000", "Для размещения наземных сооружений и инфраструктур спутниковой связи")); 
            Records.Add(new recRecordCODE("143004060000", "Для размещения иных объектов связи, радиовещания, телевидения, информатики")); 
            // The space-activity subgroup has seven third-level leaves, 01 to 07.
            Records.Add(new recRecordCODE("143005000000", "Для размещения объектов, предназначенных для обеспечения космической деятельности")); 
            Records.Add(new recRecordCODE("143005010000", "Для размещения космодромов, стартовых комплексов и пусковых установок")); 
            Records.Add(new recRecordCODE("143005020000", "Для размещения командно - измерительных комплексов, центров и пунктов управления полетами космических объектов, приема, хранения и переработки информации")); 
            Records.Add(new recRecordCODE("143005030000", "Для размещения баз хранения космической техники")); 
            Records.Add(new recRecordCODE("143005040000", "Для размещения полигонов приземления космических объектов и взлетно - посадочных полос")); 
            Records.Add(new recRecordCODE("143005050000", "Для размещения объектов экспериментальной базы для отработки космической техники")); 
            Records.Add(new recRecordCODE("143005060000", "Для размещения центров и оборудования для подготовки космонавтов")); 
            Records.Add(new recRecordCODE("143005070000", "Для размещения других наземных сооружений и техники, используемых при осуществлении космической деятельности")); 
            // The defence and security subgroup has three third-level entries. The first has seven
            // children, the second six, and the third none.
            Records.Add(new recRecordCODE("143006000000", "Для размещения объектов, предназначенных для обеспечения обороны и безопасности")); 
            Records.Add(new recRecordCODE("143006010000", "Для обеспечения задач обороны")); 
            Records.Add(new recRecordCODE("143006010100", "Для размещения военных организаций, учреждений и других объектов")); 
            Records.Add(new recRecordCODE("143006010200", "Для дислокации войск и сил флота")); 
            Records.Add(new recRecordCODE("143006010300", "Для проведения учений и иных мероприятий")); 
            Records.Add(new recRecordCODE("143006010400", "Для испытательных полигонов")); 
            Records.Add(new recRecordCODE("143006010500", "Для мест уничтожения оружия и захоронения отходов")); 
            Records.Add(new recRecordCODE("143006010600", "Для создания запасов материальных ценностей в государственном и мобилизационном резервах(хранилища, склады и другие)")); 
            // Last of the seven fourth-level children of 143006010000. The next entry moves to the
            // second third-level entry.
            Records.Add(new recRecordCODE("143006010700", "Для размещения иных объектов обороны")); 
            // 143006020000 and its children carry the longest sibling run under 143006000000 after
            // the defence entries. Their trailing pair stays "00", so they remain at the fourth
            // level like 143006010100 to 143006010700.
            Records.Add(new recRecordCODE("143006020000", "Для размещения объектов(территорий), обеспечивающих защиту и охрану Государственной границы Российской Федерации")); 
            // First of six fourth-level children, 0100 to 0600, under 143006020000.
            Records.Add(new recRecordCODE("143006020100", "Для обустройства и содержания инженерно - технических сооружений и заграждений")); 
            Records.Add(new recRecordCODE("143006020200", "Для обустройства и содержания пограничных знаков")); 
            Records.Add(new recRecordCODE("143006020300", "Для обустройства и содержания пограничных просек")); 
            Records.Add(new recRecordCODE("143006020400", "Для обустройства и содержания коммуникаций")); 
            Records.Add(new recRecordCODE("143006020500", "Для обустройства и содержания пунктов пропуска через Государственную границу Российской Федерации")); 
            Records.Add(new recRecordCODE("143006020600", "Для размещения иных объектов для защиты и охраны Государственной границы Российской Федерации"));
            // Third-level leaf that closes subgroup 006.
            Records.Add(new recRecordCODE("143006030000", "Для размещения иных объектов обороны и безопасности")); 
            // The catch-all subgroup of group 143. Its text is the group head's text with one
            // extra word, so a match on a text prefix or a partial text could return either entry.
            Records.Add(new recRecordCODE("143007000000", "Для размещения иных объектов промышленности, энергетики, транспорта, связи, радиовещания, телевидения, информатики, обеспечения космической деятельности, обороны, безопасности и иного специального назначения")); 
            // Head of group 144. Its children are spread across three subgroups with their own
            // third-level runs (001, 003, 004) and two leaf subgroups (002, 005).
            Records.Add(new recRecordCODE("144000000000", "Для размещения особо охраняемых историко - культурных и природных объектов(территорий)"));
            // The protected natural sites subgroup has ten third-level leaves, 01 to 10.
            Records.Add(new recRecordCODE("144001000000", "Для размещения особо охраняемых природных объектов(территорий)")); 
            Records.Add(new recRecordCODE("144001010000", "Для размещения государственных природных заповедников(в том числе биосферных)")); 
            Records.Add(new recRecordCODE("144001020000", "Для размещения государственных природных заказников")); 
            Records.Add(new recRecordCODE("144001030000", "Для размещения национальных парков")); 
            Records.Add(new recRecordCODE("144001040000", "Для размещения природных парков")); 
            Records.Add(new recRecordCODE("144001050000", "Для размещения дендрологических парков")); 
            Records.Add(new recRecordCODE("144001060000", "Для размещения ботанических садов")); 
            Records.Add(new recRecordCODE("144001070000", "Для размещения объектов санаторного и курортного назначения")); 
            // Like every child of 144001000000, this entry has zeros in the last two pairs and so
            // is a third-level leaf.
            Records.Add(new recRecordCODE("144001080000", "Территории месторождений минеральных вод, лечебных грязей, рапы лиманов и озер")); 
            // 144001100000 follows 144001090000 as the tenth child of 144001000000. The "10" is
            // the third field, not the fourth, which can be read off the two zeros that follow it.
            Records.Add(new recRecordCODE("144001090000", "Для традиционного природопользования")); 
            Records.Add(new recRecordCODE("144001100000", "Для размещения иных особо охраняемых природных территорий(объектов)")); 
            // Leaf subgroup. No other code starts with 144002.
            Records.Add(new recRecordCODE("144002000000", "Для размещения объектов(территорий) природоохранного назначения")); 
            // The recreational subgroup has ten third-level leaves. The tenth is 144003100000,
            // read the same way as 144001100000.
            Records.Add(new recRecordCODE("144003000000", "Для размещения объектов(территорий) рекреационного назначения")); 
            Records.Add(new recRecordCODE("144003010000", "Для размещения домов отдыха, пансионатов, кемпингов")); 
            Records.Add(new recRecordCODE("144003020000", "Для размещения объектов физической культуры и спорта")); 
            Records.Add(new recRecordCODE("144003030000", "Для размещения туристических баз, стационарных и палаточных туристско - оздоровительных лагерей, домов рыболова и охотника, детских туристических станций")); 
            Records.Add(new recRecordCODE("144003040000", "Для размещения туристических парков")); 
            Records.Add(new recRecordCODE("144003050000", "Для размещения лесопарков")); 
            Records.Add(new recRecordCODE("144003060000", "Для размещения учебно - туристических троп и трасс")); 
            Records.Add(new recRecordCODE("144003070000", "Для размещения детских и спортивных лагерей")); 
            Records.Add(new recRecordCODE("144003080000", "Для размещения скверов, парков, городских садов")); 
            Records.Add(new recRecordCODE("144003090000", "Для размещения пляжей")); 
            // The "other" entry closes the recreational run at 10.
            Records.Add(new recRecordCODE("144003100000", "Для размещения иных объектов(территорий) рекреационного назначения")); 
            // The historical and cultural subgroup has two third-level leaves, 01 and 02.
            Records.Add(new recRecordCODE("144004000000", "Для размещения объектов историко - культурного назначения")); 
            Records.Add(new recRecordCODE("144004010000", "Для размещения объектов культурного наследия народов Российской Федерации(памятников истории и культуры), в том числе объектов археологического наследия")); 
            Records.Add(new recRecordCODE("144004020000", "Для размещения военных и гражданских захоронений")); 
            // The catch-all leaf subgroup 005 closes group 144.
            Records.Add(new recRecordCODE("144005000000", "Для размещения иных особо охраняемых историко - культурных и природных объектов(территорий)")); 
            // Groups 145 and 146 have only three leaf subgroups each and no deeper levels. Any
            // code under them with a non-zero third pair has no parent entry here.
            Records.Add(new recRecordCODE("145000000000", "Для размещения объектов лесного фонда")); 
            // First of the three leaf subgroups of group 145, numbered 001 to 003.
            Records.Add(new recRecordCODE("145001000000", "Для размещения лесной растительности")); 
            Records.Add(new recRecordCODE("145002000000", "Для восстановления лесной растительности")); 
            // Last entry of group 145. The next code, 146000000000, opens the water group and is
            // larger at the third character.
            Records.Add(new recRecordCODE("145003000000", "Для прочих объектов лесного хозяйства")); 
            // Head of group 146. Its three leaf subgroups follow, with no third-level entries.
            Records.Add(new recRecordCODE("146000000000", "Для размещения объектов водного фонда")); 
            Records.Add(new recRecordCODE("146001000000", "Под водными объектами")); 
            Records.Add(new recRecordCODE("146002000000", "Для размещения гидротехнических сооружений")); 
            // Last subgroup before the childless group head 147000000000 that ends the table.
            Records.Add(new recRecordCODE("146003000000", "Для размещения иных сооружений, расположенных на водных объектах")); 
            // Group 147 is a top-level head with no children, so it is both a group and a leaf. It
            // is the last and highest code, which keeps the ascending order intact when appending
            // after it.
            Records.Add(new recRecordCODE("147000000000", "Земли запаса(неиспользуемые)")); 
        }
    }
}
