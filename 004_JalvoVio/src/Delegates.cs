/*
 * Four void delegate signatures: one takes a string list, two take a string, and one takes
 * nothing.
 */
using System.Collections.Generic;

namespace JalvoVio
{
    public delegate void AddDgvTxtHandler(List<string> list);
    public delegate void PlayDeledate(string fileName);
    public delegate void UpdateProgressDelegate(string value);
    public delegate void CompleteDoSomething();
}
