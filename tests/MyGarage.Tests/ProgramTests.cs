/*
 * Drives Program's static console commands by swapping Console input for scripted lines and
 * capturing Console output as split lines. Vehicles are added through addVehicle, then read back
 * from showVehicles output, so each check rests on the printed format rather than on the stored
 * objects. Deletion, the database file and the menu are checked the same way. The garage list is
 * emptied through reflection before each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace MyGarage.Tests
{
    // The vehicle list and the console are static, so every test sits in this one class and runs in turn.
    public class ProgramTests
    {
        /// <summary>
        /// xUnit builds a fresh instance per test, so this runs before every test; if the private
        /// static field were renamed, GetField would yield null and each test would fail here.
        /// </summary>
        public ProgramTests()
        {
            // Each test starts from an empty garage.
            List<Vehicle> vehicleList = (List<Vehicle>)typeof(Program).GetField("vehicleList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            vehicleList.Clear();
        }

        // Types the lines as Menu's user would, runs the action and returns its printed lines.
        static string[] run(Action action, params string[] input)
        {
            // Each input string becomes one line read in order, and the trailing newline lets the
            // last ReadLine see a complete line.
            Console.SetIn(new StringReader(string.Join(Environment.NewLine, input) + Environment.NewLine));
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            action();
            // RemoveEmptyEntries drops blank printed lines, so the line counts the tests assert
            // ignore them.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        // The vehicle lines that showVehicles prints below its heading.
        static string[] listed()
        {
            // Skip(1) drops the "Your vehicles:" heading, leaving one line per vehicle.
            return run(Program.showVehicles).Skip(1).ToArray();
        }

        [Fact]
        public void addVehicleAddsACarABikeAndAMotorcycle()
        {
            run(Program.addVehicle, "1", "Volvo 200 4 5");
            run(Program.addVehicle, "2", "Crescent 30 2 0");
            run(Program.addVehicle, "3", "Harley 180 2 1 1200");

            string[] lines = listed();
            Assert.Equal(3, lines.Length);
            // The id is matched by \d+ because the test does not fix its value.
            Assert.Matches(@"^Car id \d+ name Volvo max speed 200 wheel count 4 has seats 5$", lines[0]);
            Assert.Matches(@"^Bike id \d+ name Crescent max speed 30 wheel count 2 has horn False$", lines[1]);
            Assert.Matches(@"^Motorcycle id \d+ name Harley max speed 180 wheel count 2 has horn True engine size 1200$", lines[2]);
        }

        [Fact]
        public void addVehicleAddsNothingForAWrongTypeOrWrongParameters()
        {
            run(Program.addVehicle, "4");
            run(Program.addVehicle, "car");
            run(Program.addVehicle, "1", "Volvo 200");
            run(Program.addVehicle, "3", "Harley fast 2 1 1200");

            Assert.Empty(listed());
        }

        [Fact]
        public void showVehiclesPrintsTheHeadingAndEachVehicleHeld()
        {
            Assert.Equal(new[] { "Your vehicles:" }, run(Program.showVehicles));

            run(Program.addVehicle, "1", "Saab 180 4 4");

            string[] lines = run(Program.showVehicles);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("Car id ", lines[1]);
        }

        [Fact]
        public void deleteVehicleRemovesTheVehicleWithTheGivenId()
        {
            run(Program.addVehicle, "1", "Volvo 200 4 5");
            run(Program.addVehicle, "2", "Crescent 30 2 0");
            string[] before = listed();
            // The third word is the id: "Car id 7 name Volvo …" splits into Car, id, 7.
            string id = before[0].Split(' ')[2];

            // An id that no vehicle has, or no number at all, removes nothing.
            run(Program.deleteVehicle, "0");
            run(Program.deleteVehicle, "x");
            Assert.Equal(before, listed());

            run(Program.deleteVehicle, id);
            // The expected lines are every line but the deleted one, in their original order.
            Assert.Equal(before.Where(line => line.Split(' ')[2] != id), listed());
        }

        [Fact]
        public async Task WriteToFileReplacesDatabaseWithTheListedVehicles()
        {
            // The seeded line must be gone afterwards, showing that the file is replaced rather
            // than appended to.
            File.WriteAllText("Database.txt", "an older list" + Environment.NewLine);
            run(Program.addVehicle, "1", "Volvo 200 4 5");
            run(Program.addVehicle, "3", "Harley 180 2 1 1200");

            await Program.WriteToFile();

            Assert.Equal(listed(), File.ReadAllLines("Database.txt"));
        }

        [Fact]
        public void menuReturnsFalseOnAnEntryOtherThanOneToThree()
        {
            bool result = true;
            // A lambda is used because Menu returns a bool, which the method group cannot give
            // through a void Action.
            run(() => result = Program.Menu(), "q");
            Assert.False(result);
        }
    }
}
