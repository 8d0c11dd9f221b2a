/*
 * Pins one body to a point with a revolute joint and, when both the motor and the angle limits are
 * on, makes it swing back and forth. Update watches the joint angle and, after the body has rested
 * at a limit for waitTime seconds, sets the motor to drive back toward the other limit. One timer
 * is shared by both limits.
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
    public class RevoluteJointTile
    {
        Vector2 position;
        RevoluteJoint joint;

        bool angleLimit, motorEnabled;
        float motorSpeed;

        float waitTime;
        float waitTimerStart;

        public RevoluteJointTile(Body bodyA, Vector2 position, Vector2 pinPos, bool angleLimit, float upperLimit, float lowerLimit,
            bool motorEnabled, float motorSpeed, float waitTime, World world)
        {
            this.position = position;
            // Both the pin and the position are given in pixels and converted, and the joint is
            // given bodyA with null for the second body.
            joint = JointFactory.CreateRevoluteJoint(world, bodyA, null, ConvertUnits.ToSimUnits(pinPos), ConvertUnits.ToSimUnits(position), false);
            this.angleLimit = angleLimit;
            this.motorEnabled = motorEnabled;
            this.motorSpeed = motorSpeed;
            this.waitTime = waitTime;

            // This keeps the initial wait so the countdown can be restored after each reversal.
            waitTimerStart = waitTime;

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
                joint.MaxMotorTorque = Single.MaxValue;
                joint.MotorEnabled = true;
            }
            else
            {
                joint.MotorEnabled = false;
            }
        }

        public void Update(GameTime gameTime)
        {
            float elapsed = (float) gameTime.ElapsedGameTime.TotalSeconds;
            
            if (motorEnabled)
            {
                if (angleLimit)
                {
                    // At the upper limit the motor speed becomes minus the magnitude of
                    // motorSpeed, and at the lower limit plus that magnitude, whatever sign was
                    // passed in. With motorSpeed 2 and a wait of 0.5 seconds, the body stops at
                    // the upper limit and 0.5 seconds later the motor runs at -2.
                    if (joint.JointAngle >= joint.UpperLimit)
                    {
                        waitTime -= elapsed;

                        if (waitTime <= 0)
                        {
                            if (motorSpeed > 0)
                            {
                                joint.MotorSpeed = -motorSpeed;
                            }
                            else
                            {
                                joint.MotorSpeed = motorSpeed;
                            }

                            waitTime = waitTimerStart;
                        }
                    }

                    if (joint.JointAngle <= joint.LowerLimit)
                    {
                        // The countdown only advances while the angle sits at a limit, so leaving
                        // a limit early keeps the partly spent time for the next stop.
                        waitTime -= elapsed;

                        if (waitTime <= 0)
                        {
                            if (motorSpeed < 0)
                            {
                                joint.MotorSpeed = -motorSpeed;
                            }
                            else
                            {
                                joint.MotorSpeed = motorSpeed;
                            }
                            waitTime = waitTimerStart;
                        }
                    }
                }
                
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D texture)
        {
        }
    }
}
