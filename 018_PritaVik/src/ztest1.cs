/*
 * Declares the empty class Ztest1 in the PritaVik namespace.
 */
using System.Windows;

namespace PritaVik
{
    public class Ztest1
    {
    }
}
