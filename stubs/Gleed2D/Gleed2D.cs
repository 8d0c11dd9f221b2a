// Small working replacement of Gleed2D.InGame (the Gleed2D level editor's runtime), which cannot be
// had here: LevelLoader.Load reads the plain level XML of the game's Content/Levels files
// (<Level> of <Layer Name="..."> of item elements named after their kind, with the properties as
// attributes; invariant-culture numbers, a missing attribute is 0, false or empty, Scale 1,1) into
// Level / Layer / LayerItem / *Properties with the members MyLevel reads. Also the empty GleedCore
// namespace and Gleed.Resource.String.library_name used by Resource.Designer.cs.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Microsoft.Xna.Framework;

namespace Gleed2D.InGame
{
    public static class LevelLoader
    {
        public static Level Load(XElement element)
        {
            var level = new Level();

            foreach (XElement layerElement in element.Elements("Layer"))
            {
                var layer = new Layer();
                layer.Properties.Name = Text(layerElement, "Name");

                foreach (XElement itemElement in layerElement.Elements())
                {
                    layer.Items.Add(new LayerItem { Properties = ReadItem(itemElement) });
                }

                level.Layers.Add(layer);
            }

            return level;
        }

        static ItemProperties ReadItem(XElement e)
        {
            ItemProperties properties;

            switch (e.Name.LocalName)
            {
                case "Texture":
                    properties = new TextureItemProperties
                    {
                        Rotation = Number(e, "Rotation"),
                        Scale = e.Attribute("Scale") == null ? Vector2.One : Point(e, "Scale"),
                        TexturePathRelativeToContentRoot = Text(e, "TexturePathRelativeToContentRoot")
                    };
                    break;

                case "Circle":
                    properties = new CircleItemProperties
                    {
                        Radius = Number(e, "Radius"),
                        IsStatic = Flag(e, "IsStatic"),
                        CollisionCat = (int)Number(e, "CollisionCat"),
                        Mass = Number(e, "Mass"),
                        Friction = Number(e, "Friction"),
                        Restitution = Number(e, "Restitution")
                    };
                    break;

                case "Rectangle":
                    properties = new RectangleItemProperties
                    {
                        Width = Number(e, "Width"),
                        Height = Number(e, "Height"),
                        Rotation = Number(e, "Rotation"),
                        IsStatic = Flag(e, "IsStatic"),
                        CollisionCat = (int)Number(e, "CollisionCat"),
                        Mass = Number(e, "Mass"),
                        Friction = Number(e, "Friction"),
                        Restitution = Number(e, "Restitution")
                    };
                    break;

                case "Path":
                    var path = new PathItemProperties { CollisionCat = (int)Number(e, "CollisionCat") };
                    foreach (string pair in Text(e, "LocalPoints").Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
                    {
                        path.LocalPoints.Add(ParsePoint(pair));
                    }
                    properties = path;
                    break;

                case "Rope":
                    properties = new RopeItemProperties { BodyName = Text(e, "BodyName") };
                    break;

                case "RevoluteJoint":
                    properties = new RevoluteJointProperties
                    {
                        BodyA = Text(e, "BodyA"),
                        PinPos = Point(e, "PinPos"),
                        AngleLimit = Flag(e, "AngleLimit"),
                        UpperLimit = Number(e, "UpperLimit"),
                        LowerLimit = Number(e, "LowerLimit"),
                        MotorEnabled = Flag(e, "MotorEnabled"),
                        MotorSpeed = Number(e, "MotorSpeed"),
                        WaitTime = Number(e, "WaitTime")
                    };
                    break;

                case "BodyJoint":
                    properties = new BodyJointProperties
                    {
                        BodyA = Text(e, "BodyA"),
                        BodyB = Text(e, "BodyB"),
                        PinPosA = Point(e, "PinPosA"),
                        PinPosB = Point(e, "PinPosB"),
                        AngleLimit = Flag(e, "AngleLimit"),
                        UpperLimit = Number(e, "UpperLimit"),
                        LowerLimit = Number(e, "LowerLimit"),
                        MotorEnabled = Flag(e, "MotorEnabled"),
                        MotorSpeed = Number(e, "MotorSpeed")
                    };
                    break;

                default:
                    properties = new ItemProperties();
                    break;
            }

            properties.Name = Text(e, "Name");
            properties.Position = Point(e, "Position");

            return properties;
        }

        static string Text(XElement e, string name)
        {
            XAttribute attribute = e.Attribute(name);
            return attribute == null ? "" : attribute.Value;
        }

        static float Number(XElement e, string name)
        {
            XAttribute attribute = e.Attribute(name);
            return attribute == null ? 0 : float.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        static bool Flag(XElement e, string name)
        {
            XAttribute attribute = e.Attribute(name);
            return attribute != null && bool.Parse(attribute.Value);
        }

        static Vector2 Point(XElement e, string name)
        {
            XAttribute attribute = e.Attribute(name);
            return attribute == null ? Vector2.Zero : ParsePoint(attribute.Value);
        }

        static Vector2 ParsePoint(string text)
        {
            string[] parts = text.Split(',');
            return new Vector2(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }

    public class Level
    {
        public List<Layer> Layers = new List<Layer>();
    }

    public class Layer
    {
        public LayerProperties Properties = new LayerProperties();
        public List<LayerItem> Items = new List<LayerItem>();
    }

    public class LayerProperties
    {
        public string Name;
    }

    public class LayerItem
    {
        public ItemProperties Properties;
    }

    /// <summary>
    /// What every item has; an element of a kind MyLevel does not read keeps only this.
    /// </summary>
    public class ItemProperties
    {
        public string Name;
        public Vector2 Position;
    }

    public class TextureItemProperties : ItemProperties
    {
        public float Rotation;
        public Vector2 Scale;
        public string TexturePathRelativeToContentRoot;
    }

    public class CircleItemProperties : ItemProperties
    {
        public float Radius;
        public bool IsStatic;
        public int CollisionCat;
        public float Mass;
        public float Friction;
        public float Restitution;
    }

    public class RectangleItemProperties : ItemProperties
    {
        public float Width;
        public float Height;
        public float Rotation;
        public bool IsStatic;
        public int CollisionCat;
        public float Mass;
        public float Friction;
        public float Restitution;
    }

    /// <summary>
    /// LocalPoints are relative to Position, as written in the file.
    /// </summary>
    public class PathItemProperties : ItemProperties
    {
        public List<Vector2> LocalPoints = new List<Vector2>();
        public int CollisionCat;
    }

    public class RopeItemProperties : ItemProperties
    {
        public string BodyName;
    }

    public class RevoluteJointProperties : ItemProperties
    {
        public string BodyA;
        public Vector2 PinPos;
        public bool AngleLimit;
        public float UpperLimit;
        public float LowerLimit;
        public bool MotorEnabled;
        public float MotorSpeed;
        public float WaitTime;
    }

    public class BodyJointProperties : ItemProperties
    {
        public string BodyA;
        public string BodyB;
        public Vector2 PinPosA;
        public Vector2 PinPosB;
        public bool AngleLimit;
        public float UpperLimit;
        public float LowerLimit;
        public bool MotorEnabled;
        public float MotorSpeed;
    }
}

namespace GleedCore
{
}

namespace Gleed
{
    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
