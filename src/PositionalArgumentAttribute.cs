/*
 * Marker attribute with no data, applicable at most once per parameter.
 */
using System;

namespace Privobex.Consolation
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class PositionalArgumentAttribute : Attribute
    {
    }
}
