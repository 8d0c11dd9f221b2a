/*
 * Pins two existing physics bodies together with a revolute joint, registers it with the world,
 * and then applies the optional angle limits and motor. All setup happens in the constructor, and
 * afterwards the tile keeps only the joint reference.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;

namespace Drawtopia
{
    public class BodyJointTile
    {
        private RevoluteJoint joint;

        public BodyJointTile(Body bodyA, Body bodyB, Vector2 pinPosA, Vector2 pinPosB, bool motorEnabled, float motorSpeed, bool angleLimit, float upperLimit, float lowerLimit, World world)
        {
            // Anchor points arrive in display pixels and are converted to simulation units before
            // the joint is built.
            joint = new RevoluteJoint(bodyA, bodyB, 
                ConvertUnits.ToSimUnits(pinPosA), ConvertUnits.ToSimUnits(pinPosB), false);
            world.AddJoint(joint);

            if (angleLimit)
            {
                joint.LimitEnabled = true;
                joint.UpperLimit = upperLimit;
                joint.LowerLimit = lowerLimit;
            }
            else
            {
                joint.LimitEnabled = false;
            }

            if (motorEnabled)
            {
                joint.MotorSpeed = motorSpeed;
                // Torque is unbounded so the motor holds its set speed whatever load the joined
                // bodies put on it.
                joint.MaxMotorTorque = Single.MaxValue;
                joint.MotorEnabled = true;
            }
            else
            {
                joint.MotorEnabled = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texture)
        {
        }
    }
}
