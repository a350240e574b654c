/*
 * A vehicle with a horn flag; its constructor passes the shared fields to Vehicle, and ToString
 * prints all five values on one line.
 */
namespace MyGarage
{
    public class Bike : Vehicle
    {
        protected bool hasHorn { get; set; }

        public Bike(string name, int id, int maxSpeed, int wheelCount, bool hasHorn) : base(name, id, maxSpeed, wheelCount)
        {

            // bike has:

            this.hasHorn = hasHorn;
        }

        public override string ToString()
        {
            return $"Bike id {id} name {name} max speed {maxSpeed} wheel count {wheelCount} has horn {hasHorn}";
        }
    }
}
