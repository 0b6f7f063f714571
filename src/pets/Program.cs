/*
 * Builds a list of pet names and prints lookups before and after sorting and inserting, pausing
 * for a key after each one.
 */
using System;
using System.Collections.Generic;

namespace pets
{
    class Program
    {
        static void Main(string[] args)
        {
            List<string> animals = new List<string>();

            animals.Add("cat");
            animals.Add("dog");
            animals.Add("turtle");
            animals.Add("fish");
            animals.Add("parrot");
            animals.Add("lizard");
            animals.Add("rabbit");
            animals.Add("hamster");
            animals.Add("canary");


            // Prints lizard, the sixth name in insertion order.
            Console.WriteLine(animals[5]);
            Console.ReadKey();
            animals.Sort();
            // Alphabetical order also leaves lizard at index 5, so the same name prints again.
            Console.WriteLine(animals[5]);
            Console.ReadKey();
            animals.Insert(0, "c#");
            Console.WriteLine(animals[0]);
            Console.ReadKey();
            // Prints 4, because the insert at the front shifted fish from index 3 to 4.
            Console.WriteLine(animals.IndexOf("fish"));
            Console.ReadKey();


        }
    }
}
