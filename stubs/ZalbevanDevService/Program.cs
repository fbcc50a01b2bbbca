/*
 * Stand-in for the device service "ZalbevanDevService", which can't be had here. Started by the
 * stand-in ServiceController (stubs/ServiceController.cs), it prints its start arguments, then
 * serves the control-bus pipe until it is stopped and prints each request it receives.
 */
using System;
using System.IO;
using System.IO.Pipes;

internal static class Program
{
    private static void Main(String[] args)
    {
        Console.WriteLine("ZalbevanDevService stand-in started by: " + String.Join(" ", args));
        while(true)
        {
            using(var pipe = new NamedPipeServerStream("ZalbevanDevService.ControlBus", PipeDirection.In))
            {
                pipe.WaitForConnection();
                using(var reader = new StreamReader(pipe))
                {
                    String request;
                    while((request = reader.ReadLine()) != null)
                    {
                        Console.WriteLine("ZalbevanDevService stand-in received: " + request);
                    }
                }
            }
        }
    }
}
