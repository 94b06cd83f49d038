/*
 * Tests texture binding through the GL calls Module records, the shared TextureLoader instance,
 * and the std.Map the loader starts with, whose head node pointer sits at +4. A hand-built
 * three-node tree checks lower_bound and iterator stepping in key order, and the last tests cover
 * image size, depth and flip helpers.
 */
using Xunit;

public unsafe class TextureTests
{
    [Fact]
    public void Binding_switches_environment_mapping_and_binds_the_name()
    {
        Texture* texture = Module.TextureConstruct((Texture*)Heap.New(24), 2, 2, 32, Heap.New(16));
        // Only the calls made by the two binds below are kept for the comparison.
        Module.GlCalls.Clear();
        Module.TextureBind(texture, true);
        Module.TextureBind(texture, false);
        // Binding with true enables two capabilities and with false disables them; both then bind
        // texture name 0 on the same target.
        Assert.Equal(new[] { "glEnable(3168)", "glEnable(3169)", "glBindTexture(3553, 0)", "glDisable(3168)", "glDisable(3169)", "glBindTexture(3553, 0)" }, Module.GlCalls);
        Module.TextureDeletingDestruct(texture, 1u);
    }

    [Fact]
    public void The_shared_loader_starts_empty_and_is_made_again_after_release()
    {
        TextureLoader* loader = Module.TextureLoaderInstance();
        // A second call returns the same shared instance.
        Assert.True(Module.TextureLoaderInstance() == loader);
        std.Map* map = (std.Map*)loader;
        // In an empty map the leftmost node and the root are both the head.
        Assert.Equal(*(int*)((byte*)map + 4), *(int*)Module.MapLeftmost(map));
        Assert.Equal(0u, Module.MapSize(map));

        // Release clears the shared pointer, so the next Instance call builds a new loader.
        Module.TextureLoaderRelease();
        Assert.True(Module.SharedTextureLoader == null);
        map = (std.Map*)Module.TextureLoaderInstance();
        Assert.Equal(*(int*)((byte*)map + 4), *(int*)Module.MapRoot(map));
        Module.TextureLoaderRelease();
    }

    /// <summary>
    /// Makes a 48-byte node with its key constructed in place, its left child at +0, parent at +4
    /// and right child at +8; all other fields, including the nil flag, stay zero.
    /// </summary>
    static std.MapNodeBase._Node* Node(string key, std.MapNodeBase._Node* parent, std.MapNodeBase._Node* left, std.MapNodeBase._Node* right)
    {
        std.MapNodeBase._Node* node = (std.MapNodeBase._Node*)Heap.New(48);
        Module.StringConstruct(Module.MapNodeKey(node), Heap.Text(key));
        *(int*)node = (int)left;
        *(int*)((byte*)node + 4) = (int)parent;
        *(int*)((byte*)node + 8) = (int)right;
        return node;
    }

    static string Key(std.Map.iterator* iterator)
    {
        std.MapNodeBase._Node* node = Module.MapConstIteratorNode((std.Map.const_iterator*)iterator);
        // The head is the only nil node, and it stands for the end position.
        return *Module.MapNodeIsNil(node) != 0 ? "head" : Heap.Read(Module.MapNodeKey(node));
    }

    [Fact]
    public void The_map_finds_lower_bounds_and_steps_in_key_order()
    {
        std.Map* map = (std.Map*)Module.TextureLoaderConstruct((TextureLoader*)Heap.New(12));
        // The head's left, parent and right fields are set below to the leftmost node, the root
        // and the rightmost node, while the leaves point to the head as their children.
        std.MapNodeBase._Node* head = (std.MapNodeBase._Node*)*(int*)((byte*)map + 4);
        std.MapNodeBase._Node* b = Node("b", head, null, null);
        std.MapNodeBase._Node* a = Node("a", b, head, head);
        std.MapNodeBase._Node* c = Node("c", b, head, head);
        *(int*)b = (int)a;
        *(int*)((byte*)b + 8) = (int)c;
        *(int*)head = (int)a;
        *(int*)((byte*)head + 4) = (int)b;
        *(int*)((byte*)head + 8) = (int)c;

        std.Map.iterator found;
        // "b" matches exactly, "bb" lands on the next key "c", and "d" is past every key, so it
        // gives the head.
        Assert.Equal(new[] { "b", "c", "head" }, new[]
        {
            Key(Module.MapLowerBound(map, &found, Heap.String("b"))),
            Key(Module.MapLowerBound(map, &found, Heap.String("bb"))),
            Key(Module.MapLowerBound(map, &found, Heap.String("d"))),
        });

        std.Map.iterator step;
        Module.MapBegin(map, &step);
        string forward = Key(&step);
        // Stepping from "a" goes through "b" and "c" to the head, and a further step stays on the
        // head.
        for (int i = 0; i < 4; i++)
        {
            forward += " " + Key(Module.MapIteratorIncrement(&step));
        }
        Assert.Equal("a b c head head", forward);

        string backward = "";
        // Stepping back from the head visits the keys in reverse order.
        for (int i = 0; i < 3; i++)
        {
            backward += Key(Module.MapIteratorDecrement(&step)) + " ";
        }
        Assert.Equal("c b a ", backward);

        Module.TextureLoaderDeletingDestruct((TextureLoader*)map, 1u);
    }

    [Fact]
    public void Image_checks_accept_and_refuse()
    {
        // 0 is refused, and 48 is refused because it has two set bits.
        Assert.Equal(new[] { false, true, true, false }, new[] { Module.IsPowerOfTwo(0), Module.IsPowerOfTwo(1), Module.IsPowerOfTwo(64), Module.IsPowerOfTwo(48) });
        // Only 24-bit depth with 0 extra bits and 32-bit depth with 8 are accepted.
        Assert.Equal(new[] { true, true, false, false }, new[] { Module.IsSupportedDepth(24, 0), Module.IsSupportedDepth(32, 8), Module.IsSupportedDepth(24, 8), Module.IsSupportedDepth(16, 0) });
    }

    [Fact]
    public void Flips_mirror_a_3_by_2_image()
    {
        byte* image = Heap.New(12);
        for (int i = 0; i < 12; i++)
        {
            image[i] = (byte)i;
        }
        // With 3 pixels of 2 bytes in each of 2 rows, the first row 0 1|2 3|4 5 becomes 4 5|2 3|0
        // 1.
        Module.FlipImageHorizontal(image, 3, 2, 2);
        Assert.Equal(new byte[] { 4, 5, 2, 3, 0, 1, 10, 11, 8, 9, 6, 7 }, new System.Span<byte>(image, 12).ToArray());
        // The vertical flip then swaps the two 6-byte rows.
        Module.FlipImageVertical(image, 3, 2, 2);
        Assert.Equal(new byte[] { 10, 11, 8, 9, 6, 7, 4, 5, 2, 3, 0, 1 }, new System.Span<byte>(image, 12).ToArray());
    }
}
