/*
 * Tests the Fusion solution model with stub projects and a stub provider. FProgram.Instance holds
 * the current solution: Open replaces it with a new one named "Solution", and Close saves it.
 * FSolution loads and saves each of its projects and reports failure if any of them fails.
 * FSourceControlProviderList.Instance is a shared registry keyed by SCCID, so the provider test
 * removes what it adds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fusion;
using Xunit;

namespace Tests.Fusion
{
    public class FusionTests
    {
        /// <summary>
        /// Stub project that counts its Load and Save calls and returns Works from both, so a test
        /// can make one project fail; its events are never raised.
        /// </summary>
        class Project : IProject
        {
            public event ProjectNewDocumentEventHandler OnNewDocument;
            public event ProjectDeletedDocumentEventHandler OnDeletedDocument;
            public bool Works = true;
            public int Loaded, Saved;
            public string Name { get; set; }
            public bool Modified { get; set; }
            public bool Load() { Loaded++; return Works; }
            public bool Save() { Saved++; return Works; }
            public bool Export(FileStream fs, IAssetManager globalAssetManager) { return false; }
            public bool Import(string filename, IAssetManager globalAssetManager) { return false; }
            public ISolutionPanelNode Node { get; set; }
            public IAssetManager AssetManager { get { return null; } }
            public ISourceControlItem SourceControlItem { get; set; }
            public ISourceControlProvider SourceControlProvider { get; set; }
        }

        /// <summary>
        /// Stub provider whose operations all succeed; only its SCCID matters to the registry.
        /// </summary>
        class Provider : ISourceControlProvider
        {
            public event EventHandler OnCheckOutBegin;
            public event EventHandler OnCheckOutEnd;
            public string SCCID { get; set; }
            public string Location { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public bool Open() { return true; }
            public bool Close() { return true; }
            public bool CheckOut(ISourceControlItem itm, string comment) { return true; }
            public bool CheckIn(ISourceControlItem itm, string comment) { return true; }
            public bool IsCheckedOut(ISourceControlItem itm) { return false; }
        }

        [Fact]
        public void OpenThenCloseSavesTheSolutionItLoaded()
        {
            Assert.True(FProgram.Instance.Open());
            ISolution solution = FProgram.Instance.Solution;
            Assert.Equal("Solution", solution.Name);
            Project project = new Project();
            solution.Projects.Add(project);
            // Marking the solution modified gives Close something to save.
            solution.Modified = true;

            Assert.True(FProgram.Instance.Close());
            // Close saved the added project once and cleared the solution's Modified flag.
            Assert.Equal(1, project.Saved);
            Assert.False(solution.Modified);

            // Opening again starts a new, empty solution.
            FProgram.Instance.Open();
            // A second Open builds a fresh solution rather than reusing the closed one.
            Assert.NotSame(solution, FProgram.Instance.Solution);
            Assert.Empty(FProgram.Instance.Solution.Projects);
        }

        [Fact]
        public void SolutionLoadsAndSavesEachProjectAndFailsWhenOneFails()
        {
            FSolution solution = new FSolution();
            Project good = new Project();
            Project bad = new Project { Works = false };
            // The failing project goes in first, so the good project's counts of one each show
            // that one failure does not stop the rest from being loaded and saved.
            solution.Projects.Add(bad);
            solution.Projects.Add(good);
            solution.Modified = true;

            Assert.False(solution.Load());
            Assert.False(solution.Save());
            Assert.Equal(1, good.Loaded);
            Assert.Equal(1, good.Saved);
            // A failed save leaves the solution marked modified.
            Assert.True(solution.Modified);
        }

        [Fact]
        public void ProvidersAreFoundByTheirSCCID()
        {
            FSourceControlProviderList list = FSourceControlProviderList.Instance;
            Provider provider = new Provider { SCCID = "tests" };
            list.Add(provider);
            // The lookup goes through Instance again, showing that the list and Instance are the
            // same registry.
            Assert.Same(provider, FSourceControlProviderList.Instance["tests"]);
            // A second provider with an SCCID already held is rejected.
            Assert.Throws<ArgumentException>(() => list.Add(new Provider { SCCID = "tests" }));

            list.Remove("tests");
            // Removing a key that is already gone does not throw; only the indexer reports a
            // missing key, with KeyNotFoundException.
            list.Remove("tests");
            Assert.Throws<KeyNotFoundException>(() => list["tests"]);
        }
    }
}
