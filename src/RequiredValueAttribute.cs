/*
 * Data-free marker attribute, allowed at most once on a parameter.
 */
using System;

namespace Privobex.Consolation
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class RequiredValueAttribute : Attribute
    {
    }
}
