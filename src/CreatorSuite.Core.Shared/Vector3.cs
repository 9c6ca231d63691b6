/*
 * Holds three doubles that JSON writes and reads under the lowercase keys x, y and z.
 */
using System;
using Newtonsoft.Json;

namespace CreatorSuite.Core.Shared.Math
{
    [Serializable]
    public struct Vector3
    {
        [JsonProperty("x")]
        public double X;
        [JsonProperty("y")]
        public double Y;
        [JsonProperty("z")]
        public double Z;

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
