/*
 * Serializable data holders: the name, index, size and text length of one sprite tag, and an
 * inline sprite's text position with its mesh vertices, UVs and triangle indices.
 */
using UnityEngine;

namespace Framework
{
    [System.Serializable]
    public class SpriteTagInfor
    {
        public string name;
        public int index;
        public Vector2 size; //图片大小 在Inline中使用
        public int Length; //记录文本长度
    }

    [System.Serializable]
    public class InlineSpriteInfor
    {
        public Vector3 textpos; //文本位置
        public Vector3[] vertices;
        public Vector2[] uv;
        public int[] triangles;
    }
}
