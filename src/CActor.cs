/*
 * Holds an actor's position, goal, size, speed, colour and flags; the constructor sets defaults,
 * leaving goal null and goalReached true.
 */
using System;
using System.Drawing;

namespace TBM2010
{
    public class CActor
    {
        public System.ValueType color;
        public Vec2 goal;
        /// <summary>
        /// Readonly fixes only the reference, so update the position in place through op_Assign.
        /// </summary>
        public readonly Vec2 pos = new Vec2();
        public readonly Vec2 shootStart = new Vec2();
        public float radius;
        public float speed;
        public float realRadius;
        public string name;
        public bool goalReached;
        public bool onShot;

        public CActor(string name1)
        {
            name = name1;
            goalReached = true;
            color = Color.Blue;
            realRadius = 5;
            radius = 5;
            speed = 100;
        }
    }
}
