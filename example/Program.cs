using System;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.ObjectModel;
using test;

namespace example
{
    /// <summary>
    /// Does a test runner's part: opens the page given as the argument, runs WebTest's coded steps,
    /// then shows which element holds focus and the keys it received.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Manager manager = new Manager();
            manager.LaunchNewBrowser().NavigateTo(args[0]);
            WebTest webTest = new WebTest();
            foreach (MethodInfo method in typeof(WebTest).GetMethods())
            {
                CodedStepAttribute step = method.GetCustomAttribute<CodedStepAttribute>();
                if (step != null)
                {
                    Console.WriteLine(step.Description);
                    method.Invoke(webTest, null);
                }
            }
            Element focused = manager.ActiveBrowser.FocusedElement;
            Console.WriteLine("{0} received: {1}", focused.Id, string.Join(", ", focused.ReceivedKeys));
        }
    }
}
