// Sustituto de Xceed.Zip.ExtraHeaders (componentes Xceed): solo se guarda; la fecha de cada archivo
// se conserva siempre en la entrada del ZIP.
using System;

namespace Xceed.Zip
{
    [Flags]
    public enum ExtraHeaders
    {
        FileTimes = 1,
        ExtendedTimeStamp = 2
    }
}
