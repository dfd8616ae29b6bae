// L5xBuilder imports this namespace (the code annotations of the builder); it uses none of its types.
namespace Zallevia.Rockwell.Export.Builder.Annotations
{
}
