/*
 * Declares a void callback type that takes a single JsonObject argument.
 */
using System;

namespace model
{
    public delegate void SetProperties(JsonObject Property);

}
