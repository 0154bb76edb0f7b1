/*
 * Compiles the embedded program against the two assemblies beside the test binary, runs it under
 * mono and passes only if it exits with code zero. The program registers a callback on a node
 * reached through a second map built from the host map's handle, then disposes the host, so the
 * process ends with the callback still registered.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace Tests.GenApi
{
    public class NodeCallbackExitTests
    {
        /// <summary>Registers a handler on a node, frees the host's node map and ends with the handler registered.</summary>
        const string Program = @"
static class Program
{
    static void Main()
    {
        var host = new GenApi.NodeMap(new GenApi.IntegerNode(""Width"", 640, 16, 4096, 16));
        new Beltevio.GenApiDotNET.NodeMap(host.Handle).GetNode<Beltevio.GenApiDotNET.IntegerNode>(""Width"").RegisterCallbackMethod((node, param) => { }, null);
        host.Dispose();
    }
}";

        [Fact]
        public void ProgramLeavingANodeCallbackRegisteredExitsCleanly()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.Combine(Path.GetTempPath(), "NodeCallbackAtExit.exe");
            var options = new CompilerParameters(new[] { Path.Combine(bin, "Beltevio.GenApiDotNET.dll"), Path.Combine(bin, "GenApi.dll") }, exe) { GenerateExecutable = true };
            // The Errors collection holds warnings as well as errors, so any warning also fails
            // this assertion.
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options, Program).Errors);

            var start = new ProcessStartInfo("mono", exe) { UseShellExecute = false, RedirectStandardOutput = true };
            // MONO_PATH lets the runtime find the referenced assemblies in the test's bin
            // directory without copying them next to the exe.
            start.EnvironmentVariables["MONO_PATH"] = bin;
            using (Process process = Process.Start(start))
            {
                // Output is read to the end before waiting so the child cannot block on a full
                // pipe, and it becomes the failure message.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, output);
            }
        }
    }
}
