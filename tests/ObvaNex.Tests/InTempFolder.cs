using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObvaNex.Tests
{
    /// <summary>
    /// Each test starts in a new empty working folder, where the relative DB files land.
    /// </summary>
    public abstract class InTempFolder
    {
        protected InTempFolder()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ObvaNex.Tests", Guid.NewGuid().ToString("N"))).FullName;
        }
    }
}
