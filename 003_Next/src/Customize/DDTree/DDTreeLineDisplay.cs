/*
 * Draws the connector between two DDTreeNode.Data nodes as three overlaid UISprite lines that
 * share one position, rotation and width. SetNodes must run before StartShow, which fits the
 * sprites into the gap between the two node circles, picks the visible sprites from each node's
 * AlreadyObtained flag and activates the object. Refresh reapplies only that visibility choice.
 * VisibleRange stays null until MakeVisibleRange stores the enabled sprite's world-space bounds.
 */
using System;

using UnityEngine;

namespace Next.Customize.DDTree
{
  public class DDTreeLineDisplay : MonoBehaviour
  {
    [SerializeField]
    UISprite RefEnabledLine = null;

    [SerializeField]
    UISprite RefDisabledLine = null;

    [SerializeField]
    UISprite RefAdditiveLine = null;

    public DDTreeNode.Data NodeData1 { get; private set; }
    public DDTreeNode.Data NodeData2 { get; private set; }

    public UISprite EnabledLine => RefEnabledLine;

    public UISprite DisabledLine => RefDisabledLine;

    public UISprite AdditiveLine => RefAdditiveLine;

    public DDTree DDTree { get; private set; }

    public Rect? VisibleRange { get; private set; }

    void Awake()
    {
    }

    public void SetNodes(DDTreeNode.Data NodeData1, DDTreeNode.Data NodeData2)
    {
      this.NodeData1 = NodeData1;
      this.NodeData2 = NodeData2;
    }

    public void StartShow()
    {
      var node1XY = NodeData1.Position;
      var node2XY = NodeData2.Position;
      var r1 = NodeData1.Radius;
      var r2 = NodeData2.Radius;
      var diffXY = node2XY - node1XY;
      var diffXYLength = diffXY.magnitude;
      var normalized = diffXY / diffXYLength;
      var spaceLength = diffXYLength - r1 - r2;

      // The line is centred in the gap between the circle edges: node1 at (0,0) with radius 10 and
      // node2 at (100,0) with radius 20 give a 70-unit width centred at (45,0).
      var linePos = node1XY + normalized * (spaceLength * 0.5f + r1);
      var lineRot = Quaternion.Euler(new Vector3(0f, 0f, GetAngle(node1XY, node2XY)));
      var lineWidth = (int)spaceLength;
      Action<UISprite> SetLineSpace = (LinkLine) =>
      {
        LinkLine.transform.localPosition = linePos;
        LinkLine.transform.localRotation = lineRot;
        LinkLine.width = lineWidth;
      };
      SetLineSpace(EnabledLine);
      SetLineSpace(DisabledLine);
      SetLineSpace(AdditiveLine);

      DrawLine();
      gameObject.SetActive(true);
    }

    /// <summary>
    /// 表示範囲を作成します。
    /// </summary>
    public void MakeVisibleRange()
    {
      VisibleRange = MakeRange();
    }

    public static float GetAngle(Vector2 P1, Vector2 P2)
    {
      float deltaX = (P2.x - P1.x);
      float deltaY = (P2.y - P1.y);
      // Atan2 gives the direction from P1 to P2 in the range -180 to 180 degrees, which becomes
      // the Z rotation that lays the sprite along the link.
      float rad = Mathf.Atan2(deltaY, deltaX);
      return rad * Mathf.Rad2Deg;
    }

    void DrawLine()
    {
      var alreadyObtained1 = NodeData1.AlreadyObtained;
      var alreadyObtained2 = NodeData2.AlreadyObtained;

      // One obtained node is enough to show the enabled line, and the additive overlay appears
      // only when both nodes are obtained.
      if ((alreadyObtained1 == true) || (alreadyObtained2 == true))
      {
        EnabledLine.gameObject.SetActive(true);
        DisabledLine.gameObject.SetActive(false);
      }
      else
      {
        EnabledLine.gameObject.SetActive(false);
        DisabledLine.gameObject.SetActive(true);
      }
      AdditiveLine.gameObject.SetActive((alreadyObtained1 == true) && (alreadyObtained2 == true));
    }

    Rect MakeRange()
    {
      // The corners are built around the local origin, so the origin is treated as the sprite's
      // centre. The enabled sprite stands in for all three sprites because they share one
      // placement.
      var size = new Vector2(EnabledLine.width, EnabledLine.height);

      var left = -size.x * 0.5f;
      var right = left + size.x;
      var top = -size.y * 0.5f;
      var bottom = top + size.y;

      var p = new Vector3(left, top, 0);
      var p2 = new Vector3(right, bottom);
      var p3 = new Vector3(left, p2.y);
      var p4 = new Vector3(p2.x, top);

      // Taking the min and max of all four transformed corners keeps the box around the rotated
      // line. Here t is the lower y and b the upper y.
      var rt = EnabledLine.GetComponent<Transform>();
      p = rt.TransformPoint(p);
      p2 = rt.TransformPoint(p2);
      p3 = rt.TransformPoint(p3);
      p4 = rt.TransformPoint(p4);
      var l = p.x;
      var r = p.x;
      var t = p.y;
      var b = p.y;
      if (p2.x < l)
        l = p2.x;
      if (p3.x < l)
        l = p3.x;
      if (p4.x < l)
        l = p4.x;

      if (p2.y < t)
        t = p2.y;
      if (p3.y < t)
        t = p3.y;
      if (p4.y < t)
        t = p4.y;

      if (p2.x > r)
        r = p2.x;
      if (p3.x > r)
        r = p3.x;
      if (p4.x > r)
        r = p4.x;

      if (p2.y > b)
        b = p2.y;
      if (p3.y > b)
        b = p3.y;
      if (p4.y > b)
        b = p4.y;

      return Rect.MinMaxRect(l, t, r, b);
    }

    public void Refresh()
    {
      DrawLine();
    }
  }
}
