namespace xmlTP6
{
using kiCommonType;
using Ionic.Zip;

/// <summary>
/// Values match the file schema types used for attached drawings.
/// </summary>
enum enkTypeFileSchema
{
  Diagram = 1, //Схема расположения земельных участков
  Geodesic = 2, //схема геодезических построений
  Disposition = 3, //чертеж земельных участков и их частей
}
}
