/*
 * Declares an internal enum with two members, implicitly numbered 0 and 1.
 */
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.Proxy.DB
{
    internal enum RenderEngineProxy
    {
        /// <summary>
        /// Value 0, so also the default of an unassigned field.
        /// </summary>
        MentalRay,
        RapidRT,
    }
}
