/*
 * Mutable 2D float vector whose op_ methods change this instance and return it for chaining,
 * except op_Subtraction, which returns a new unnamed vector.
 */
using System;

namespace TBM2010
{
    // a class containing x and y coordinates
    // and the methods of a 2D vector

    public class Vec2
    {
        public string name;
        public float x;
        public float y;

        // custom constructor
        public Vec2(string n, float x1, float y1)
        {
            x = x1;
            y = y1;
            name = n;
        }

        // default constructor
        public Vec2()
        {
        }

        /// <summary>
        /// Copies the name as well as both coordinates.
        /// </summary>
        public Vec2 op_Assign(Vec2 v1)
        {
            x = v1.x;
            y = v1.y;
            name = v1.name;

            return this;
        }

        public Vec2 op_Subtraction(Vec2 v1)
        {
            Vec2 tempVec = new Vec2();
            tempVec.x = (x - v1.x);
            tempVec.y = (y - v1.y);

            return tempVec;
        }

        public Vec2 op_AdditionAssignment(Vec2 v1)
        {
            x += v1.x;
            y += v1.y;
            return this;
        }

        public Vec2 op_MultiplicationAssignment(float f1)
        {
            x *= f1;
            y *= f1;
            return this;
        }

        public float Length()
        {
            return (float)Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// Scales the vector to unit length, so (3,4) with length 5 becomes (0.6,0.8).
        /// </summary>
        public void Normalize()
        {
            // A zero vector makes this infinity, and infinity times zero gives NaN components.
            float div = (float)1.0 / Length();
            op_MultiplicationAssignment(div);
        }
    }
}
