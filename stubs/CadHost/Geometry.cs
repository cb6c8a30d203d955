// Stand-in for the CAD host geometry API: plain objects built by the model reader (Model.cs).
using System.Collections.Generic;

namespace Autodesk.Revit.Geometry
{
    public enum DetailLevels { Fine }

    public class Options
    {
        public DetailLevels DetailLevel { get; set; }
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public abstract class GeometryObject { }

    /// <summary>A container of geometry objects.</summary>
    public class Element : GeometryObject
    {
        public List<GeometryObject> Objects { get; } = new List<GeometryObject>();
    }

    public class MeshTriangle
    {
        internal readonly XYZ[] m_vertices;
        public MeshTriangle(XYZ a, XYZ b, XYZ c) { m_vertices = new[] { a, b, c }; }
        public XYZ get_Vertex(int index) { return m_vertices[index]; }
    }

    public class Mesh : GeometryObject
    {
        internal readonly List<MeshTriangle> m_triangles = new List<MeshTriangle>();
        public int NumTriangles { get { return m_triangles.Count; } }
        public MeshTriangle get_Triangle(int index) { return m_triangles[index]; }
    }

    public class Face
    {
        internal readonly Mesh m_mesh = new Mesh();
        public Elements.Material MaterialElement { get; internal set; }
        /// <summary>
        /// Returns the face's stored mesh, the same object each call, where the host API computes a
        /// triangulation.
        /// </summary>
        public Mesh Triangulate() { return m_mesh; }
    }

    public class Solid : GeometryObject
    {
        public List<Face> Faces { get; } = new List<Face>();
    }

    /// <summary>A polyline through its points.</summary>
    public class Curve : GeometryObject
    {
        internal readonly List<XYZ> m_points = new List<XYZ>();
        /// <summary>
        /// Returns the stored point list itself, where the host API computes an approximating
        /// polyline.
        /// </summary>
        public IList<XYZ> Tessellate() { return m_points; }
    }

    public class Transform
    {
        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }
    }

    /// <summary>A placed copy of a symbol's geometry.</summary>
    public class Instance : GeometryObject
    {
        public Transform Transform { get; internal set; }
        public Element SymbolGeometry { get; } = new Element();
    }
}
