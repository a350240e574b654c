/*
 * Runs a console menu loop over one in-memory list of vehicles. Main calls Menu until it returns
 * false, and each call clears the screen, reads a choice and dispatches to adding, deleting or
 * listing. After an add or delete, Menu waits for WriteToFile to rewrite Database.txt with one
 * ToString line per vehicle, so the file mirrors the list. Menu compares the list count before and
 * after each action to report whether anything changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;


namespace MyGarage
{
    class Program
    {
        
        /// <summary>
        /// Shared by all the static methods; it starts empty on each run.
        /// </summary>
        static List<Vehicle> vehicleList = new List<Vehicle>();
        static void Main(string[] args)
        {
            // The body is empty because Menu does all the work; the loop ends once Menu returns
            // false.
            while (Menu())
            {

            }
        }

        public static bool Menu()
        {
            // - MENU-screen
            Console.Clear();
            Console.WriteLine("| MyGarage |");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("VEHICLES ---------");
            Console.WriteLine("");
            Console.WriteLine("1 | add vehicle");
            Console.WriteLine("2 | delete vehicle");
            Console.WriteLine("3 | print vehicles");
            Console.WriteLine("* | quit");

            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("Enter the number of the action you wish to execute: ");
            // - METOD: EXECUTE -
            string selection = Console.ReadLine();
            // Taken before the action so the message can tell whether the list changed; for
            // example, 3 before an add and 4 after prints Vehicle added.
            int count = vehicleList.Count;
            // Any other input, including the starred quit entry or an empty line, falls through to
            // return false and ends the program.
            switch(selection) {

                //Add vehicle
                case "1": Console.Clear(); addVehicle(); WriteToFile().Wait(); Console.Write(vehicleList.Count > count ? "Vehicle added." : "No vehicle added."); Console.Write("\n"); Console.Write("Press any key to continue.."); Console.ReadKey(); return true;
                //Remove vehicle
                case "2": Console.Clear(); deleteVehicle(); WriteToFile().Wait(); Console.Write(vehicleList.Count < count ? "Vehicle deleted." : "No vehicle deleted."); Console.Write(""); Console.Write("Press any key to continue.."); Console.ReadKey(); return true;
                //Print out vehicles
                case "3": Console.Clear(); showVehicles(); Console.Write(""); Console.Write("Press any key to continue.."); Console.ReadKey(); return true;

                //Quit
            }
            return false;
        }

        //Adds a vehicle to your list vehicle list
        public static void addVehicle()
        {
            Console.WriteLine("Select type of vehicle:\n1: Car\n2: Bicycle\n3: Motorcycle");
            string selection = Console.ReadLine();
            // Non-numeric text counts as 0, and a number outside 1 to 3 adds nothing.
            int.TryParse(selection, out int selectionToNumber);

            Random rnd = new Random();
            // Ids fall in 1 to 999, since Next excludes the upper bound, and one already in the
            // list is drawn again.
            int randomId;
            do randomId = rnd.Next(1,1000); while (vehicleList.Exists(item => item.id == randomId));
            try
            {
                if(selectionToNumber == 1)
                { 
                    Console.WriteLine("Enter car parameters separated by spaces in this order:\nname maxspeed wheelcount seats");
                    // Fields are split on single spaces, so the name cannot contain a space; a missing
                    // or non-numeric field adds nothing.
                    string[] list = Console.ReadLine().Split(' ');

                    // Fields map by position, so "Volvo 180 4 5" gives max speed 180, 4 wheels and
                    // 5 seats; fields after the fourth are ignored.
                    Car newCar = new Car(list[0], randomId, Convert.ToInt32(list[1]), Convert.ToInt32(list[2]), Convert.ToInt32(list[3]));
                    vehicleList.Add(newCar);
                }
                if(selectionToNumber == 2)
                {
                    Console.WriteLine("Enter bike parameters separated by spaces in this order:\nname maxspeed wheelcount hashorn (1 for yes, 0 for no)");

                    string[] list = Console.ReadLine().Split(' ');

                    // The horn field is parsed as an integer first, so 0 gives false and any other
                    // integer gives true, while text like "true" throws FormatException.
                    Bike newBike = new Bike(list[0], randomId, Convert.ToInt32(list[1]), Convert.ToInt32(list[2]), Convert.ToBoolean(Convert.ToInt32(list[3])));
                    vehicleList.Add(newBike);
                }

                if(selectionToNumber == 3)
                {
                    Console.WriteLine("Enter motorcycle parameters separated by spaces in this order:\nname maxspeed wheelcount hashorn (1 for yes, 0 for no), engine size");

                    string[] list = Console.ReadLine().Split(' ');

                    // Needs five fields, and fewer throw IndexOutOfRangeException, which is caught
                    // below.
                    Motorcycle bike = new Motorcycle(list[0], randomId, Convert.ToInt32(list[1]), Convert.ToInt32(list[2]), Convert.ToBoolean(Convert.ToInt32(list[3])), Convert.ToInt32(list[4]));
                    vehicleList.Add(bike);
                }
            }
            catch(Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
            {
                // Add is the last step of each branch, so a failed parse leaves the list unchanged
                // and Menu reports no vehicle added.
                Console.WriteLine("Wrong parameters.");
            }
        }

        /// <summary>
        /// Each line comes from the subclass's ToString override.
        /// </summary>
        public static void showVehicles()
        {
            Console.WriteLine("Your vehicles:");
            foreach(Vehicle showItem in vehicleList)
            {
                Console.WriteLine(showItem.ToString());
            }

        }

        public static void deleteVehicle()
        {
            Console.WriteLine("Enter car id to delete: ");
            string idToRemove = Console.ReadLine();
            // Non-numeric text counts as 0, which no vehicle has.
            int.TryParse(idToRemove, out int idToRemoveToNumber);

             // Removes the vehicle with this id, or none.
             vehicleList.RemoveAll(Items => Items.id == idToRemoveToNumber);
        }

        /// <summary>
        /// Menu blocks on the returned task with Wait, so the file is written before the result
        /// message appears.
        /// </summary>
        public static async Task WriteToFile()
        {
            List<string> lines = new List<string>();
            foreach (Vehicle item in vehicleList)
            {
                lines.Add(item.ToString());
            }
            // Overwrites Database.txt in the working directory each time, so an empty list leaves
            // an empty file.
            await File.WriteAllLinesAsync("Database.txt", lines);
        }
    }
}
