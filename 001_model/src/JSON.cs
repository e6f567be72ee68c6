using System;

namespace model
{
    /// <summary>
    /// Values are fixed explicitly so stored or compared integers stay stable.
    /// </summary>
    public enum JsonPropertyType : int
    {
        String = 0,
        Object = 1,
        Array = 2,
        Number = 3,
        Bool = 4,
        Null = 5,
    }

    public delegate void SetProperties(JsonObject Property);

}
