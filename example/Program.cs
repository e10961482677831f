// The host's part: loads the back-office stand-in, creates both view models and fires their
// commands and sets their properties from lines on standard input, all on one Dispatcher thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Threading;
using HSUF.Framework;
using WelneDor.Domain.Model;
using WelneDor.SecuTrade.ViewModel;

namespace WelneDor.SecuTrade.Example
{
    public static class Program
    {
        /// <summary>
        /// Each input line is either "wait SECONDS", "VIEWMODEL COMMAND" or "VIEWMODEL PROPERTY
        /// VALUE". After every non-blank line, whether or not it failed, all the non-command
        /// properties are printed. The first argument must be the path of the data file.
        /// </summary>
        public static void Main(string[] args)
        {
            Stubs.BackOffice backOffice = new Stubs.BackOffice();
            backOffice.Load(args[0]);
            HsufContext.ApiHandler = new ApiHandler(backOffice);
            object[] viewModels = { new AllBusMonitorVM(), new AllBusinessMonitorVM() };
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The line is split into at most three words, so a value may contain spaces; for
                // example, "AllBusMonitorVM X a b" gives the value "a b". Runs of spaces make no
                // empty words.
                string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                Console.WriteLine("> " + line);
                try
                {
                    if (words[0] == "wait")
                    {
                        Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // The view model is matched by its type's short name. If no name matches,
                        // First throws, and the catch below reports the error.
                        object viewModel = viewModels.First(v => v.GetType().Name == words[0]);
                        // An unknown property name gives null here, and the next use then throws,
                        // which the catch reports.
                        PropertyInfo property = viewModel.GetType().GetProperty(words[1]);
                        // Two words name an ICommand to fire, and three name a property to set. If
                        // a non-command property is given with two words, the cast throws.
                        if (words.Length == 2)
                        {
                            ICommand command = (ICommand)property.GetValue(viewModel, null);
                            // A disabled command is reported instead of being run.
                            if (command.CanExecute(null))
                            {
                                command.Execute(null);
                            }
                            else
                            {
                                Console.WriteLine(words[1] + " can't execute now");
                            }
                        }
                        else
                        {
                            property.SetValue(viewModel, Parse(viewModel, property.PropertyType, words[2]), null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure is printed and the loop goes on, so one bad line does not end
                    // the session.
                    Console.WriteLine("error: " + ex.GetType().Name + ": " + ex.Message);
                }
                foreach (object viewModel in viewModels)
                {
                    // Command properties are filtered out, and every other public property is
                    // printed.
                    foreach (PropertyInfo property in viewModel.GetType().GetProperties()
                        .Where(p => !typeof(ICommand).IsAssignableFrom(p.PropertyType)))
                    {
                        Console.WriteLine(viewModel.GetType().Name + "." + property.Name + " = " + Show(property.GetValue(viewModel, null)));
                    }
                }
            }
        }

        /// <summary>
        /// Lets the Dispatcher run (timers, callbacks) for the given seconds.
        /// </summary>
        private static void Wait(double seconds)
        {
            // PushFrame runs a nested message loop on this thread until the timer clears Continue.
            // During that time queued work runs, such as timer ticks and callbacks posted by
            // SdkCommand.Execute. Outside a wait, the loop is blocked in Console.ReadLine and no
            // dispatcher work runs at all.
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherTimer stop = new DispatcherTimer();
            stop.Interval = TimeSpan.FromSeconds(seconds);
            // The timer is stopped inside its own tick so that it fires only once.
            stop.Tick += (sender, e) => { stop.Stop(); frame.Continue = false; };
            stop.Start();
            Dispatcher.PushFrame(frame);
        }

        // A node is picked from the view model's SystemNodeList by its number.
        private static object Parse(object viewModel, Type type, string text)
        {
            // For example, the text "3" selects the node whose SystemNo is 3; if there is no such
            // node, First throws. The view model must have a SystemNodeList property.
            if (type == typeof(UftSystemNode))
            {
                var nodes = (IEnumerable<UftSystemNode>)viewModel.GetType().GetProperty("SystemNodeList").GetValue(viewModel, null);
                return nodes.First(n => n.SystemNo == int.Parse(text, CultureInfo.InvariantCulture));
            }
            // Any other type is converted with the invariant culture, so "1.5" always uses a dot.
            // A type that can't be converted from a string throws.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Values are rendered recursively. Null prints as "null", strings and primitives use
        /// ToString, other enumerables become a bracketed list, and any other object prints its
        /// public properties in braces; for example, two nodes print as "[{SystemNo=1},
        /// {SystemNo=2}]".
        /// </summary>
        private static string Show(object value)
        {
            if (value == null)
            {
                return "null";
            }
            // Strings are checked before IEnumerable, because a string would otherwise print as a
            // list of its characters.
            if (value is string || value.GetType().IsPrimitive)
            {
                return value.ToString();
            }
            if (value is IEnumerable)
            {
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
            }
            return "{" + string.Join(", ", value.GetType().GetProperties().Select(p => p.Name + "=" + Show(p.GetValue(value, null)))) + "}";
        }
    }
}
