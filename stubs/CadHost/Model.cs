// Stand-in for the CAD host's model storage: reads a model from a small text file, one item per line.
//   level <id> <name>                                   a level
//   material <id> <r> <g> <b> <transparency> <shininess> <name>
//   element <id> <Class> <levelId|-> <name>             an element (Class: Wall, Floor, FamilyInstance, GenericModel, View)
//   prop <Property> <value>                             a public property of the current element
//   mesh | solid | face <materialId|-> | tri <9 numbers> a mesh, a solid, a solid's face, a triangle of the last mesh/face
//   curve <x y z>...                                    a polyline
//   group ... end                                       a nested geometry element
//   instance <ox oy oz> <xx xy xz> <yx yy yz> <zx zy zz> ... end   an instance of the symbol geometry that follows
// Blank lines and lines starting with # are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.Elements;
using G = Autodesk.Revit.Geometry;

namespace Autodesk.Revit
{
    internal static class ModelReader
    {
        internal static Document Read(string path)
        {
            var doc = new Document();
            var byId = new Dictionary<int, Element>();
            var containers = new Stack<G.Element>();
            Element element = null;
            G.Mesh mesh = null;
            G.Solid solid = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string Rest(int from) => string.Join(" ", w.Skip(from));
                double D(int i) => double.Parse(w[i], CultureInfo.InvariantCulture);
                G.XYZ P(int i) => new G.XYZ(D(i), D(i + 1), D(i + 2));
                try
                {
                    switch (w[0])
                    {
                        case "level":
                            Add(doc, byId, new Level { Name = Rest(2) }, int.Parse(w[1]));
                            break;
                        case "material":
                            Add(doc, byId, new Material { Red = D(2), Green = D(3), Blue = D(4), Transparency = D(5), Shininess = D(6), Name = Rest(7) }, int.Parse(w[1]));
                            break;
                        case "element":
                            Type type = typeof(Level).Assembly.GetType("Autodesk.Revit.Elements." + w[2]);
                            if (type == null || !typeof(Element).IsAssignableFrom(type)) throw new FormatException("unknown class " + w[2]);
                            element = (Element)Activator.CreateInstance(type);
                            element.Name = Rest(4);
                            if (w[3] != "-") element.Level = (Level)byId[int.Parse(w[3])];
                            element.m_geometry = new G.Element();
                            containers.Clear();
                            containers.Push(element.m_geometry);
                            Add(doc, byId, element, int.Parse(w[1]));
                            if (element is View && doc.ActiveView == null) doc.ActiveView = (View)element;
                            break;
                        case "prop":
                            var property = element.GetType().GetProperty(w[1]);
                            Type pt = property.PropertyType;
                            object value = pt.IsEnum ? Enum.Parse(pt, w[2]) : Convert.ChangeType(Rest(2), pt, CultureInfo.InvariantCulture);
                            property.SetValue(element, value);
                            break;
                        case "mesh":
                            mesh = new G.Mesh();
                            containers.Peek().Objects.Add(mesh);
                            break;
                        case "solid":
                            solid = new G.Solid();
                            containers.Peek().Objects.Add(solid);
                            break;
                        case "face":
                            var face = new G.Face();
                            if (w[1] != "-") face.MaterialElement = (Material)byId[int.Parse(w[1])];
                            solid.Faces.Add(face);
                            mesh = face.Triangulate();
                            break;
                        case "tri":
                            mesh.m_triangles.Add(new G.MeshTriangle(P(1), P(4), P(7)));
                            break;
                        case "curve":
                            var curve = new G.Curve();
                            for (int i = 1; i + 2 < w.Length; i += 3) curve.m_points.Add(P(i));
                            containers.Peek().Objects.Add(curve);
                            break;
                        case "group":
                            var group = new G.Element();
                            containers.Peek().Objects.Add(group);
                            containers.Push(group);
                            break;
                        case "instance":
                            var instance = new G.Instance { Transform = new G.Transform { Origin = P(1), BasisX = P(4), BasisY = P(7), BasisZ = P(10) } };
                            containers.Peek().Objects.Add(instance);
                            containers.Push(instance.SymbolGeometry);
                            break;
                        case "end":
                            containers.Pop();
                            break;
                        default:
                            throw new FormatException("unknown item " + w[0]);
                    }
                }
                catch (Exception e)
                {
                    throw new FormatException(path + ":" + lineNo + ": " + e.Message, e);
                }
            }
            return doc;
        }

        private static void Add(Document doc, Dictionary<int, Element> byId, Element element, int id)
        {
            element.Id = new ElementId(id);
            byId.Add(id, element);
            doc.Elements.Add(element);
        }
    }
}
