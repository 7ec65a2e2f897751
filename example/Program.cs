/*
 * Runs both wrapper methods on sample figures and prints every returned string slot with its
 * index.
 */
using System;

var wrapper = new CounterflowCombiCalcWrapperClass();

Console.WriteLine("IvedimoDuomenysSlop:");
Print(wrapper.IvedimoDuomenysSlop(3000, 600, 600, 1000, 100, 3, 80, 82, 85, 88, 86, 84, 80, 76));

Console.WriteLine("IvedimoDuomenys:");
// The tests expect this call to throw a NullReferenceException, so it is caught and reported.
try
{
    Print(wrapper.IvedimoDuomenys(3000, -20, 90, 3000, 22, 40, 1000, false, "", false, false, 0, 200, 1));
}
catch (Exception e)
{
    Console.WriteLine($"{e.GetType().Name}: {e.Message}");
}

static void Print(string[] slots)
{
    for (int i = 0; i < slots.Length; i++)
        Console.WriteLine($"{i}: {slots[i]}");
}
