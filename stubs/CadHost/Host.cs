// Stand-in for the CAD host API (application, document, external command): holds a model read from a text file (Model.cs).
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Exporter.Tests")]

namespace Autodesk.Revit
{
    public enum Result { Succeeded, Failed, Cancelled }

    /// <summary>A command the host runs; its Execute is the command's whole job.</summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(Application application) { Application = application; }
        public Application Application { get; }
    }

    public class ElementSet : List<Element> { }

    public class Application
    {
        public Document ActiveDocument { get; private set; }

        /// <summary>Reads a model file (format in Model.cs) and makes it the active document.</summary>
        public Document OpenDocumentFile(string path)
        {
            ActiveDocument = ModelReader.Read(path);
            return ActiveDocument;
        }
    }

    public class Document
    {
        public Elements.View ActiveView { get; set; }
        /// <summary>Every element of the model, levels and views included, in file order.</summary>
        public List<Element> Elements { get; } = new List<Element>();
    }

    public class ElementId
    {
        public ElementId(int value) { Value = value; }
        public int Value { get; }
    }

    public enum ElementKind { Model, Annotation, Detail }

    /// <summary>A model element. Its public properties are what a reflecting caller sees.</summary>
    public class Element
    {
        internal Geometry.Element m_geometry;
        public ElementId Id { get; internal set; }
        public string Name { get; set; }
        public Elements.Level Level { get; internal set; }
        public bool Pinned { get; set; }
        public string Comments { get; set; }
        public double Volume { get; set; }
        public int Phase { get; set; }
        public bool Structural { get; set; }
        public ElementKind Kind { get; set; }

        /// <summary>The element's geometry, or null when it has none.</summary>
        public Geometry.Element get_Geometry(Geometry.Options options)
        {
            return m_geometry != null && m_geometry.Objects.Count != 0 ? m_geometry : null;
        }
    }
}

namespace Autodesk.Revit.Elements
{
    public class Level : Element { }
    public class View : Element { }
    public class Wall : Element { }
    public class Floor : Element { }
    public class FamilyInstance : Element { }
    public class GenericModel : Element { }

    public class Material : Element
    {
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }
        public double Transparency { get; set; }
        public double Shininess { get; set; }
    }
}
