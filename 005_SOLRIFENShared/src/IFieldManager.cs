/*
 * Creates cabinet fields and saves changes to them through a replaceable data host.
 */
namespace SOLRIFEN.Shared
{
    public interface IFieldManager
    {
        IDataHost CustomDataHost { get; set; }
        IField CreateField();
        IField CreateField(int id, int cabinetid, string name, string displayname, FieldType type, bool allownull, bool isreadonly, bool isunique, bool isautoincrement, object defaultvalue, SOLRIFENDataType datatype, int length, string description);
        IField Edit(ref IField field);
        IField Edit(ref IField field, bool savepicklist);
    }
}
