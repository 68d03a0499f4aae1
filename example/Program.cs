// The console host: starts in Home, then runs each line of standard input as a command.
using System;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null) {
    try {
        Host.Execute(line);
    }
    catch (Exception e) {
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
}
