/*
 * Lists the three calculator kinds: Deposit, Risk and Child.
 */
using System;

namespace PrivoMex.Model.Enum
{
    public enum CalculatorType
    {
        Deposit,
        Risk,
        Child
    }
}
