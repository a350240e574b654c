namespace MyGarage
{
    // Kommer extendas av niva nedan (Car)
    public abstract class Vehicle : VehicleInterface
    {
        protected string name { get; set; }
        /// <summary>
        /// Public because deleteVehicle matches on it; the other fields are only reachable through
        /// ToString in subclasses.
        /// </summary>
        public int id { get; set; }
        protected int maxSpeed { get; set; }
        protected int wheelCount { get; set; }


        public Vehicle()
        {

        }

        /// <summary>
        /// Holds the four fields every vehicle type shares; subclasses chain here.
        /// </summary>
        public Vehicle(string name, int id, int maxSpeed ,int wheelCount)
        {
            this.name = name;           //this.name = name (propertyn "name")  (variabel "name") från konstruktor
            this.id = id;
            this.maxSpeed = maxSpeed;
            this.wheelCount = wheelCount;
        }


    }
}
