/*
 * Base for character views. A subclass calls Initialize to bind the expression notifier to
 * OnChangeExpression. After that, ChangeExpression sets the value and the switch sends it to the
 * matching abstract handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class DrawCharacterBase : MonoBehaviour
{
    [SerializeField]
    protected CharacterID characterID;

    protected List<Image> expressiveImageList = new List<Image>();

    protected NotificationObject<Expression> expression = new NotificationObject<Expression>();

    public CharacterID ChracterId {
        get {
            return characterID;
        }
    }

    /// <summary>
    /// Subclasses must call this before ChangeExpression is used so the notifier has its callback.
    /// </summary>
    protected virtual void Initialize()
    {
        expression.action = OnChangeExpression;
    }

    public virtual void ChangeExpression(Expression _expression)
    {
        expression.Value = _expression;
    }

    protected virtual void OnChangeExpression(Expression _expression)
    {
        // Expression values other than nomal, smile and cry match no case and change nothing.
        switch (_expression) {
            case Expression.nomal:
                OnNomalExpression();
                break;

            case Expression.smile:
                OnSmileExpression();
                break;

            case Expression.cry:
                OnCryExpression();
                break;
        }
    }

    public abstract void FirstSay();
    protected abstract void OnNomalExpression();
    protected abstract void OnSmileExpression();
    protected abstract void OnCryExpression();
}
