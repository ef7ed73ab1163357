namespace Model.Master.Interfaces
{
    /// <summary>
    /// A master row in its typed (parsed) form, as the table caches keep it: built from the raw
    /// model of its own table, and keyed by Id.
    /// </summary>
    public interface IParsedMasterModel
    {
        /// <summary>The table the row is read from.</summary>
        string TableName { get; }

        long Id { get; }

        long DeleteFlg { get; }

        /// <summary>Fills the row from the raw model of its table.</summary>
        void Parse(UnityLibs.IModel model);

        System.DateTime GetParsedUpdateDate();
    }
}
