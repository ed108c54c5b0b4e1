// Stand-in for the web-test framework's design-time base of coded tests and its step attribute,
// which a test runner reads to find and describe the steps.
using System;
using ArtOfTest.WebAii.Core;

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
        public Manager Manager
        {
            get { return Manager.Current; }
        }

        public Browser ActiveBrowser
        {
            get { return Manager.ActiveBrowser; }
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
}
