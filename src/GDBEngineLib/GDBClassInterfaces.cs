// Class-interfaces of the engine's coclasses: the names the callers and the interop's own files
// use for engine objects. Each adds nothing to its default interface (IGDB...), whose GUID it
// carries; where the interop holds no default interface the name is only passed along. There is
// no COM under Mono, so GDBEngine, the one that callers create with new, names
// the stand-in engine (stubs/ObjectLand) as its coclass.
namespace GDBEngineLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Besides the IGDBChecker members, a reference of this type exposes the events of
    /// GDBCheckerEvents_Event, so handlers attach without casting to a second interface.
    /// </summary>
    [ComImport, Guid("A5E4551A-1644-11D6-876B-008048DD5B76")]
    public interface GDBChecker : IGDBChecker, GDBCheckerEvents_Event { }

    /// <summary>
    /// Declares nothing of its own; casting a COM object to it makes the runtime ask the object,
    /// through QueryInterface, for this GUID, and an object that lacks it makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [ComImport, Guid("A5E454A9-1644-11D6-876B-008048DD5B76")]
    public interface GDBCoordinatesTransformer : IGDBCoordinatesTransformer { }

    /// <summary>
    /// Carries neither ComImport nor Guid, so it is an ordinary managed interface whose only
    /// members come from GDBCopierEvents_Event.
    /// </summary>
    public interface GDBCopier : GDBCopierEvents_Event { }

    /// <summary>
    /// Inherits no events interface, so a GDBDataLink reference offers only what IGDBDataLink
    /// declares.
    /// </summary>
    [ComImport, Guid("A5E45539-1644-11D6-876B-008048DD5B76")]
    public interface GDBDataLink : IGDBDataLink { }

    [ComImport, Guid("A5E4553B-1644-11D6-876B-008048DD5B76")]
    public interface GDBDataLinks : IGDBDataLinks { }

    /// <summary>
    /// With CoClass set, C# compiles new GDBEngine() as new ObjectLand.GDBEngine() cast to this
    /// interface; if that class stops implementing GDBEngine, the cast fails at compile or run
    /// time.
    /// </summary>
    [ComImport, Guid("A5E45482-1644-11D6-876B-008048DD5B76"), CoClass(typeof(global::ObjectLand.GDBEngine))]
    public interface GDBEngine : IGDBEngine, GDBEngineEvents_Event { }

    /// <summary>
    /// Has no members and no Guid, so a value typed GDBExternalDatabase can be stored and passed
    /// on, but any engine call needs a cast to another interface first.
    /// </summary>
    public interface GDBExternalDatabase { }

    /// <summary>
    /// Bare like GDBExternalDatabase; of the two external-database error names, only
    /// GDBExternalDatabaseErrors has engine members.
    /// </summary>
    public interface GDBExternalDatabaseError { }

    /// <summary>
    /// Only the members of IGDBExternalDatabaseErrors are reachable through this type.
    /// </summary>
    [ComImport, Guid("A5E45537-1644-11D6-876B-008048DD5B76")]
    public interface GDBExternalDatabaseErrors : IGDBExternalDatabaseErrors { }

    [ComImport, Guid("A5E4552F-1644-11D6-876B-008048DD5B76")]
    public interface GDBExternalDatabases : IGDBExternalDatabases { }

    /// <summary>
    /// IGDBFeatureset.Feature returns IGDBFeature, not this type, so getting a GDBFeature from it
    /// takes an explicit cast.
    /// </summary>
    [ComImport, Guid("A5E454A5-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeature : IGDBFeature { }

    /// <summary>
    /// Selectable, declared on IGDBFeatureType, is reached through this type by inheritance.
    /// </summary>
    [ComImport, Guid("A5E45497-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureType : IGDBFeatureType { }

    [ComImport, Guid("A5E45558-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureTypeMapping : IGDBFeatureTypeMapping { }

    [ComImport, Guid("A5E4555A-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureTypeMappings : IGDBFeatureTypeMappings { }

    /// <summary>
    /// Events come from GDBSewerEvents_Event, an events interface that no other class-interface
    /// here inherits.
    /// </summary>
    [ComImport, Guid("A5E45527-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureTypeSewer : IGDBFeatureTypeSewer, GDBSewerEvents_Event { }

    [ComImport, Guid("A5E454D1-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureTypes : IGDBFeatureTypes { }

    /// <summary>
    /// GDBThemeBrowser.Featureset returns this type, so its IGDBFeatureset members are used on that
    /// result without a cast.
    /// </summary>
    [ComImport, Guid("A5E454A3-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeatureset : IGDBFeatureset { }

    [ComImport, Guid("A5E4549D-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeaturesetCondition : IGDBFeaturesetCondition { }

    [ComImport, Guid("A5E454DD-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeaturesetConditions : IGDBFeaturesetConditions { }

    [ComImport, Guid("A5E454C5-1644-11D6-876B-008048DD5B76")]
    public interface GDBFeaturesets : IGDBFeaturesets { }

    [ComImport, Guid("A5E45489-1644-11D6-876B-008048DD5B76")]
    public interface GDBField : IGDBField { }

    public interface GDBFieldMapping { }

    [ComImport, Guid("A5E4555E-1644-11D6-876B-008048DD5B76")]
    public interface GDBFieldMappings : IGDBFieldMappings { }

    [ComImport, Guid("A5E4548D-1644-11D6-876B-008048DD5B76")]
    public interface GDBFieldSearchCondition : IGDBFieldSearchCondition { }

    [ComImport, Guid("A5E454DB-1644-11D6-876B-008048DD5B76")]
    public interface GDBFieldSearchConditions : IGDBFieldSearchConditions { }

    [ComImport, Guid("A5E4548F-1644-11D6-876B-008048DD5B76")]
    public interface GDBFieldSortCondition : IGDBFieldSortCondition { }

    [ComImport, Guid("A5E454D9-1644-11D6-876B-008048DD5B76")]
    public interface GDBFieldSortConditions : IGDBFieldSortConditions { }

    [ComImport, Guid("A5E454D7-1644-11D6-876B-008048DD5B76")]
    public interface GDBFields : IGDBFields { }

    [ComImport, Guid("A5E454B5-1644-11D6-876B-008048DD5B76")]
    public interface GDBFillStyle : IGDBFillStyle { }

    [ComImport, Guid("A5E454E1-1644-11D6-876B-008048DD5B76")]
    public interface GDBFillStyles : IGDBFillStyles { }

    [ComImport, Guid("A5E454A1-1644-11D6-876B-008048DD5B76")]
    public interface GDBFilterCondition : IGDBFilterCondition { }

    [ComImport, Guid("A5E454D3-1644-11D6-876B-008048DD5B76")]
    public interface GDBFilterConditions : IGDBFilterConditions { }

    [ComImport, Guid("A5E4549F-1644-11D6-876B-008048DD5B76")]
    public interface GDBFilterGroup : IGDBFilterGroup { }

    [ComImport, Guid("A5E454D5-1644-11D6-876B-008048DD5B76")]
    public interface GDBFilterGroups : IGDBFilterGroups { }

    /// <summary>
    /// IGDBLayer.GetFont returns this type, so Italic and Underline from IGDBFont apply to its
    /// result directly.
    /// </summary>
    [ComImport, Guid("A5E454AD-1644-11D6-876B-008048DD5B76")]
    public interface GDBFont : IGDBFont { }

    [ComImport, Guid("A5E454E3-1644-11D6-876B-008048DD5B76")]
    public interface GDBFonts : IGDBFonts { }

    public interface GDBForeignKey { }

    [ComImport, Guid("A5E4554E-1644-11D6-876B-008048DD5B76")]
    public interface GDBForeignKeys : IGDBForeignKeys { }

    /// <summary>
    /// Its events interface is GeoDatabaseEvents_Event, named without the GDB prefix; references
    /// must keep that spelling.
    /// </summary>
    [ComImport, Guid("A5E45485-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeoDatabase : IGDBGeoDatabase, GeoDatabaseEvents_Event { }

    /// <summary>
    /// IGDBEngine.GeoDatabases returns this type, so the engine's databases are reached through
    /// IGDBGeoDatabases members.
    /// </summary>
    [ComImport, Guid("A5E454C1-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeoDatabases : IGDBGeoDatabases { }

    [ComImport, Guid("A5E45569-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeocoder : IGDBGeocoder { }

    public interface GDBGeocoderTableFieldPair { }

    [ComImport, Guid("A5E45571-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeocoderTableFieldPairs : IGDBGeocoderTableFieldPairs { }

    [ComImport, Guid("A5E4556B-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeocoderTableJoining : IGDBGeocoderTableJoining { }

    [ComImport, Guid("A5E4556D-1644-11D6-876B-008048DD5B76")]
    public interface GDBGeocoderTableJoinings : IGDBGeocoderTableJoinings { }

    [ComImport, Guid("A5E454B3-1644-11D6-876B-008048DD5B76")]
    public interface GDBHatchStyle : IGDBHatchStyle { }

    [ComImport, Guid("A5E454E5-1644-11D6-876B-008048DD5B76")]
    public interface GDBHatchStyles : IGDBHatchStyles { }

    [ComImport, Guid("A5E4557D-1644-11D6-876B-008048DD5B76")]
    public interface GDBImageTool : IGDBImageTool { }

    /// <summary>
    /// Its GUID does not follow the -1644-11D6-876B-008048DD5B76 suffix that most neighbours share;
    /// it must be copied as is, not derived from them.
    /// </summary>
    [ComImport, Guid("A838C49E-2113-4A4B-95F8-38FDE5600E5C")]
    public interface GDBIndirectLinkTuningTool : IGDBIndirectLinkTuningTool { }

    /// <summary>
    /// Carries the same GUID as IGDBLayer, so QueryInterface for either type asks the object for
    /// the same interface; IGDBLayers.Item and PutAfter/PutBefore use this name.
    /// </summary>
    [ComImport, Guid("A5E45495-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayer : IGDBLayer { }

    /// <summary>
    /// Same GUID as IGDBLayers; the Layers properties of maps and themes return this type, so
    /// foreach over them works through the inherited GetEnumerator.
    /// </summary>
    [ComImport, Guid("A5E454CF-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayers : IGDBLayers { }

    /// <summary>
    /// GDBLayout has no members, while GDBLayouts derives IGDBLayouts; the two names share no
    /// interface.
    /// </summary>
    public interface GDBLayout { }

    public interface GDBLayoutChartLegendKey { }

    [ComImport, Guid("A5E45529-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutChartLegendKeys : IGDBLayoutChartLegendKeys { }

    [ComImport, Guid("A5E454F8-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutElement : IGDBLayoutElement { }

    [ComImport, Guid("A5E454FA-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutElements : IGDBLayoutElements { }

    [ComImport, Guid("A5E45531-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutPainter : IGDBLayoutPainter { }

    [ComImport, Guid("A5E45504-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutRasterSettings : IGDBLayoutRasterSettings { }

    [ComImport, Guid("A5E45514-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutTableRange : IGDBLayoutTableRange { }

    [ComImport, Guid("A5E45512-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutTableSettings : IGDBLayoutTableSettings { }

    [ComImport, Guid("A5E45516-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayoutTableValueArray : IGDBLayoutTableValueArray { }

    [ComImport, Guid("A5E454F4-1644-11D6-876B-008048DD5B76")]
    public interface GDBLayouts : IGDBLayouts { }

    [ComImport, Guid("A5E45575-1644-11D6-876B-008048DD5B76")]
    public interface GDBLegend : IGDBLegend { }

    public interface GDBLegendItem { }

    [ComImport, Guid("A5E45579-1644-11D6-876B-008048DD5B76")]
    public interface GDBLegendItems : IGDBLegendItems { }

    /// <summary>
    /// GDBGeoDatabase.Library returns this type; through IGDBLibrary it exposes the MapSymbols,
    /// LineStyles and Fonts collections.
    /// </summary>
    [ComImport, Guid("A5E454B7-1644-11D6-876B-008048DD5B76")]
    public interface GDBLibrary : IGDBLibrary { }

    /// <summary>
    /// IGDBLayer's GetLineStyle and SetLineStyle exchange this type.
    /// </summary>
    [ComImport, Guid("A5E454B1-1644-11D6-876B-008048DD5B76")]
    public interface GDBLineStyle : IGDBLineStyle { }

    [ComImport, Guid("A5E454E7-1644-11D6-876B-008048DD5B76")]
    public interface GDBLineStyles : IGDBLineStyles { }

    public interface GDBLinkFieldsPair { }

    [ComImport, Guid("A5E4553F-1644-11D6-876B-008048DD5B76")]
    public interface GDBLinkFieldsPairs : IGDBLinkFieldsPairs { }

    /// <summary>
    /// Through IGDBMap this type exposes Layers at DispId 0, its default property for late-bound
    /// callers.
    /// </summary>
    [ComImport, Guid("A5E45493-1644-11D6-876B-008048DD5B76")]
    public interface GDBMap : IGDBMap { }

    [ComImport, Guid("A5E45560-1644-11D6-876B-008048DD5B76")]
    public interface GDBMapExporter : IGDBMapExporter { }

    [ComImport, Guid("A5E45562-1644-11D6-876B-008048DD5B76")]
    public interface GDBMapImporter : IGDBMapImporter { }

    /// <summary>
    /// IGDBLayer.GetMapSymbol and SetMapSymbol take and return this type.
    /// </summary>
    [ComImport, Guid("A5E454AF-1644-11D6-876B-008048DD5B76")]
    public interface GDBMapSymbol : IGDBMapSymbol { }

    [ComImport, Guid("A5E454E9-1644-11D6-876B-008048DD5B76")]
    public interface GDBMapSymbols : IGDBMapSymbols { }

    [ComImport, Guid("A5E454C3-1644-11D6-876B-008048DD5B76")]
    public interface GDBMaps : IGDBMaps { }

    [ComImport, Guid("A5E4557B-1644-11D6-876B-008048DD5B76")]
    public interface GDBOLEObjectHolder : IGDBOLEObjectHolder { }

    [ComImport, Guid("A5E45483-1644-11D6-876B-008048DD5B76")]
    public interface GDBObjectCollection : IGDBObjectCollection { }

    /// <summary>
    /// GDBPrimaryKey is bare, but GDBPrimaryKeys derives IGDBPrimaryKeys, so only the collection
    /// name has engine members.
    /// </summary>
    public interface GDBPrimaryKey { }

    [ComImport, Guid("A5E4554A-1644-11D6-876B-008048DD5B76")]
    public interface GDBPrimaryKeys : IGDBPrimaryKeys { }

    [ComImport, Guid("A5E454C7-1644-11D6-876B-008048DD5B76")]
    public interface GDBQueries : IGDBQueries { }

    [ComImport, Guid("A5E4548B-1644-11D6-876B-008048DD5B76")]
    public interface GDBQuery : IGDBQuery { }

    /// <summary>
    /// GDBRecordsetEvents_Event is inherited alongside IGDBRecordset, so recordset events attach on
    /// the same reference.
    /// </summary>
    [ComImport, Guid("A5E45491-1644-11D6-876B-008048DD5B76")]
    public interface GDBRecordset : IGDBRecordset, GDBRecordsetEvents_Event { }

    /// <summary>
    /// GUID outside the common suffix, like GDBIndirectLinkTuningTool's; its events come from
    /// GDBRecordsetCopierEvents_Event, not from GDBRecordsetEvents_Event.
    /// </summary>
    [ComImport, Guid("B421F26A-53E6-4D99-849E-62909B5C8CAF")]
    public interface GDBRecordsetCopier : IGDBRecordsetCopier, GDBRecordsetCopierEvents_Event { }

    [ComImport, Guid("A5E454C9-1644-11D6-876B-008048DD5B76")]
    public interface GDBRecordsets : IGDBRecordsets { }

    /// <summary>
    /// GDBRepairerEvents_Event is shared with GDBSharedLibraryRepairer, so one handler routine
    /// typed on it serves both repairers.
    /// </summary>
    [ComImport, Guid("A5E45521-1644-11D6-876B-008048DD5B76")]
    public interface GDBRepairer : IGDBRepairer, GDBRepairerEvents_Event { }

    public interface GDBSQLParameter { }

    [ComImport, Guid("A5E45556-1644-11D6-876B-008048DD5B76")]
    public interface GDBSQLParameters : IGDBSQLParameters { }

    /// <summary>
    /// IGDBLayer's style getters and setters take this type as their second argument.
    /// </summary>
    [ComImport, Guid("A5E4549B-1644-11D6-876B-008048DD5B76")]
    public interface GDBScaleZone : IGDBScaleZone { }

    [ComImport, Guid("A5E454DF-1644-11D6-876B-008048DD5B76")]
    public interface GDBScaleZones : IGDBScaleZones { }

    [ComImport, Guid("A5E454BB-1644-11D6-876B-008048DD5B76")]
    public interface GDBSession : IGDBSession { }

    [ComImport, Guid("A5E454F6-1644-11D6-876B-008048DD5B76")]
    public interface GDBSessions : IGDBSessions { }

    /// <summary>
    /// Inherits GDBSharedLibraryEvents_Event, which is distinct from the checker and repairer
    /// events used by the two interfaces that follow.
    /// </summary>
    [ComImport, Guid("A5E454AB-1644-11D6-876B-008048DD5B76")]
    public interface GDBSharedLibrary : IGDBSharedLibrary, GDBSharedLibraryEvents_Event { }

    /// <summary>
    /// Reuses GDBCheckerEvents_Event from GDBChecker; code subscribing through that events
    /// interface works for either checker.
    /// </summary>
    [ComImport, Guid("A5E4551E-1644-11D6-876B-008048DD5B76")]
    public interface GDBSharedLibraryChecker : IGDBSharedLibraryChecker, GDBCheckerEvents_Event { }

    [ComImport, Guid("A5E45523-1644-11D6-876B-008048DD5B76")]
    public interface GDBSharedLibraryRepairer : IGDBSharedLibraryRepairer, GDBRepairerEvents_Event { }

    public interface GDBSpecialField { }

    [ComImport, Guid("A5E45545-1644-11D6-876B-008048DD5B76")]
    public interface GDBSpecialFields : IGDBSpecialFields { }

    [ComImport, Guid("A5E45573-1644-11D6-876B-008048DD5B76")]
    public interface GDBStylePainter : IGDBStylePainter { }

    /// <summary>
    /// GDBTable is memberless while GDBTables derives IGDBTables; a value typed GDBTable needs a
    /// cast before any engine call.
    /// </summary>
    public interface GDBTable { }

    [ComImport, Guid("A5E45564-1644-11D6-876B-008048DD5B76")]
    public interface GDBTableExporter : IGDBTableExporter { }

    /// <summary>
    /// GUID outside the common suffix; events come from GDBTableFieldsMatcherEvents_Event.
    /// </summary>
    [ComImport, Guid("62D95130-7DB7-4FD5-8FB7-2C045AE6E3E5")]
    public interface GDBTableFieldsMatcher : IGDBTableFieldsMatcher, GDBTableFieldsMatcherEvents_Event { }

    [ComImport, Guid("A5E45566-1644-11D6-876B-008048DD5B76")]
    public interface GDBTableImporter : IGDBTableImporter { }

    /// <summary>
    /// GDBTableIndex is bare; only GDBTableIndexes derives an engine interface.
    /// </summary>
    public interface GDBTableIndex { }

    [ComImport, Guid("A5E45552-1644-11D6-876B-008048DD5B76")]
    public interface GDBTableIndexes : IGDBTableIndexes { }

    [ComImport, Guid("A5E454CB-1644-11D6-876B-008048DD5B76")]
    public interface GDBTables : IGDBTables { }

    /// <summary>
    /// GDBThemeBrowser.Theme and IGDBLayer.CreateTheme both use this type.
    /// </summary>
    [ComImport, Guid("A5E45499-1644-11D6-876B-008048DD5B76")]
    public interface GDBTheme : IGDBTheme { }

    /// <summary>
    /// Events come from GDBThemeBrowserEvents_Event; Theme and Featureset are settable through
    /// IGDBThemeBrowser.
    /// </summary>
    [ComImport, Guid("A5E454BD-1644-11D6-876B-008048DD5B76")]
    public interface GDBThemeBrowser : IGDBThemeBrowser, GDBThemeBrowserEvents_Event { }

    /// <summary>
    /// Inherits ThemePainterEvents_Event, spelled without the GDB prefix like
    /// GeoDatabaseEvents_Event.
    /// </summary>
    [ComImport, Guid("A5E454A7-1644-11D6-876B-008048DD5B76")]
    public interface GDBThemePainter : IGDBThemePainter, ThemePainterEvents_Event { }

    [ComImport, Guid("A5E454CD-1644-11D6-876B-008048DD5B76")]
    public interface GDBThemes : IGDBThemes { }

    [ComImport, Guid("A5E454B9-1644-11D6-876B-008048DD5B76")]
    public interface GDBUser : IGDBUser { }

    /// <summary>
    /// One of four GUIDs here outside the common suffix; copy it exactly.
    /// </summary>
    [ComImport, Guid("3787E80E-2DFB-4C82-93BE-953AD865A12D")]
    public interface GDBUserKeyLinkTuningTool : IGDBUserKeyLinkTuningTool { }

    /// <summary>
    /// Derives only IGDBUsers and no events interface, so no handlers can be attached through a
    /// GDBUsers reference.
    /// </summary>
    [ComImport, Guid("A5E454F0-1644-11D6-876B-008048DD5B76")]
    public interface GDBUsers : IGDBUsers { }
}
