// Stand-in for UnityEngine.LocationService and LocationInfo: the device position, set by the host
// (SetLocation); Start makes the service run.
namespace UnityEngine
{
    public class LocationService
    {
        LocationServiceStatus m_Status = LocationServiceStatus.Stopped;
        LocationInfo m_Last;

        public LocationServiceStatus status { get { return m_Status; } }
        public LocationInfo lastData { get { return m_Last; } }

        /// <summary>
        /// Status becomes Running at once and the accuracy arguments are ignored; in Unity it
        /// passes through Initializing and can end Failed.
        /// </summary>
        public void Start() { m_Status = LocationServiceStatus.Running; }
        public void Start(float desiredAccuracyInMeters) { Start(); }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { Start(); }
        public void Stop() { m_Status = LocationServiceStatus.Stopped; }

        // host side
        public void SetLocation(float latitude, float longitude, float altitude)
        {
            m_Last = new LocationInfo { latitude = latitude, longitude = longitude, altitude = altitude, timestamp = Time.realtimeSinceStartup };
        }
    }

    public struct LocationInfo
    {
        public float latitude { get; internal set; }
        public float longitude { get; internal set; }
        public float altitude { get; internal set; }
        public double timestamp { get; internal set; }
    }

    public enum LocationServiceStatus
    {
        Stopped = 0,
        Initializing = 1,
        Running = 2,
        Failed = 3
    }
}
