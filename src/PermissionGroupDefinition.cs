/*
 * A named permission group holds a list of code-and-name items; Items starts empty and can be
 * filled but not replaced.
 */
using System.Collections.Generic;

namespace LorveLio
{
    internal sealed class PermissionGroupDefinition
    {
        internal string Name { get; set; }
        internal List<PermissionItemDefinition> Items { get; } = new List<PermissionItemDefinition>();
    }

    internal sealed class PermissionItemDefinition
    {
        internal string Code { get; set; }
        internal string Name { get; set; }
    }
}
