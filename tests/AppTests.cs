/*
 * Runs a new App through the stubbed plug-in host with the console redirected, then checks what
 * the host prints: the page tree with both charts and their series, and a script on standard error
 * when a Startup handler throws.
 */
using System;
using System.IO;
using System.Windows;
using Xunit;

namespace SilverlightApplication1.Tests
{
    public class AppTests
    {
        // Runs the host's part for a new App, with startup as one more Startup handler, and
        // returns what it wrote to standard output and to standard error (the page's scripts).
        private static string[] Run(EventHandler<StartupEventArgs> startup)
        {
            StringWriter output = new StringWriter();
            StringWriter error = new StringWriter();
            TextWriter oldOutput = Console.Out;
            TextWriter oldError = Console.Error;
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                App app = new App();
                // Event handlers run in the order they were added, so this one runs after any
                // Startup handler that App attached in its constructor; adding null changes
                // nothing.
                app.Startup += startup;
                PluginHost.Run(app);
            }
            finally
            {
                Console.SetOut(oldOutput);
                Console.SetError(oldError);
            }
            return new string[] { output.ToString(), error.ToString() };
        }

        [Fact]
        public void StartShowsBothChartsWithTheFourSeries()
        {
            // Only Value2 carries labels, and each label is the running total of that series: 37,
            // then 37+120=157, then 157+49=206, then 206+27=233.
            string chart = "      RadChart {0}\n"
                + "        Value1: Stock Ordered = 20, Stock Processed = 55, Stock Shipped = 23, Stock delivered = 47\n"
                + "        Value2: Stock Ordered = 37 (label 37), Stock Processed = 120 (label 157), Stock Shipped = 49 (label 206), Stock delivered = 27 (label 233)\n"
                + "        Value3: Stock Ordered = 56, Stock Processed = 201, Stock Shipped = 55, Stock delivered = 103\n"
                + "        Value4: Stock Ordered = 67, Stock Processed = 33, Stock Shipped = 66, Stock delivered = 91\n";
            // Both charts get the same data, so one template, formatted with each chart's name,
            // gives the expected text for both rows.
            string page = "MainPage\n  Grid LayoutRoot, 2 rows, background White\n"
                + "    row 0:\n" + string.Format(chart, "RadChart1")
                + "    row 1:\n" + string.Format(chart, "RadChart2");

            Assert.Equal(page, Run(null)[0]);
        }

        [Fact]
        public void StartupErrorIsReportedToThePageAndTheHostGoesOn()
        {
            string[] printed = Run(delegate { throw new InvalidOperationException("Bad \"value\"\r\nnext line"); });

            // The expected text has the message's double quotes turned into single quotes and its
            // CRLF turned into an escaped \n, so the message stays inside one script string
            // literal.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application Bad 'value'\\nnext line   at ", printed[1]);
            Assert.EndsWith("\");\n", printed[1]);
            // The page being printed shows that the exception was marked handled, so Guard did not
            // rethrow and Run went on to write the tree.
            Assert.Contains("RadChart RadChart2", printed[0]);
        }
    }
}
