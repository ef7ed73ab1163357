/// <summary>
/// Holds one trailing SQL clause as a kind plus a value, and Sql fills the value into that kind's
/// template, so new Option(Type.Limit, 10) yields "LIMIT 10" and Order_Desc with "id" yields "ORDER
/// BY id DESC"; None has no template and yields an empty string.
/// </summary>
public class Option
{
    public enum Type
    {
        None = -1,
        Limit = 0,
        Offset,
        Order,
        Order_Asc,
        Order_Desc,
        Group,
    }

    public Option(Type type, object data)
    {
        OptionType = type;
        Data = data;
    }

    public Type OptionType { get; set; }
    public object Data { get; set; }

    public string Sql
    {
        get { return string.Format(convert(OptionType), Data); }
    }

    string convert(Type type)
    {
        switch (type)
        {
            case Type.Limit: return "LIMIT {0}";
            case Type.Offset: return "OFFSET {0}";
            case Type.Order: return "ORDER BY {0}";
            case Type.Order_Asc: return "ORDER BY {0} ASC";
            case Type.Order_Desc: return "ORDER BY {0} DESC";
            case Type.Group: return "GROUP BY {0}";
        }
        return string.Empty;
    }
}
