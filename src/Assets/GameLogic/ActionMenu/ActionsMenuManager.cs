/*
 * Runs the slide-in action menu. ShowBuildMenu fills it with one button per available building for
 * a tapped planet triangle, and ShowActionsMenu fills it with a clicked tower's upgrade and action
 * buttons. Both first clear the shared actionList and end by showing actionsGameMenu. Every button
 * is made by AddButtonToActionList, whose click handler charges gatheredResources, runs the
 * model's OnClick and then hides the menu. PlanetBuildSlots records which triangles hold a
 * building, and a TouchKit tap outside any UI element also hides the menu.
 */
namespace Assets.GameLogic.ActionMenu
{
    using System;
    using System.Collections.Generic;
    using Actions;
    using Planet;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using Common;
    using Data.Models;
    using Data.Services;
    using GameLogic.Upgrading;
    using Utils;

    public class ActionsMenuManager : MonoBehaviour
    {
        [SerializeField]
        private SlideInOutMenu actionsGameMenu;

        [SerializeField]
        private UnityEngine.Transform actionButton;

        [SerializeField]
        private RectTransform actionList;

        [SerializeField]
        private GameLogic.Resources.GatheredResources gatheredResources;

        private GameProgressData gameProgressData;
        private TowerUpgradeManager towerUpgradeManager;
        /// <summary>
        /// Created in Awake and owned by this manager; maps triangle indices to the buildings
        /// placed on them.
        /// </summary>
        private PlanetBuildSlots buildSlots;

        /// <summary>
        /// Invoked after every action button click, whether or not the purchase went through, just
        /// before the menu hides.
        /// </summary>
        public Action OnActionMenuClosed { get; set; }

        private void Awake()
        {
            buildSlots = new PlanetBuildSlots();

            // Every recognized tap runs HideMenu; the UI check there keeps taps on the menu's own
            // buttons from closing it early.
            TKTapRecognizer tapRecognizer = new TKTapRecognizer();
            tapRecognizer.gestureRecognizedEvent += HideMenu;
            TouchKit.addGestureRecognizer(tapRecognizer);
        }

        private void Start()
        {
            // The root object and the tagged object must exist in the scene; otherwise
            // GetComponent is called on null and throws.
            gameProgressData = GameObject.Find("/GameProgressData").GetComponent<GameProgressData>();
            towerUpgradeManager = GameObject.FindGameObjectWithTag("TowerUpgradeManager").GetComponent<TowerUpgradeManager>();
        }

        private void HideMenu(TKTapRecognizer recognizer)
        {
            // True when the pointer is over an EventSystem object such as a menu button.
            var tappingUI = EventSystem.current.IsPointerOverGameObject();
            Debug.Log("tapping ui: " + tappingUI);
            Debug.Log("is menu visible: " + actionsGameMenu.IsMenuVisible);

            if (!tappingUI && actionsGameMenu.IsMenuVisible)
            {
                actionsGameMenu.Hide();
            }
        }

        public void ShowBuildMenu(RaycastHit buildPoint, UnityEngine.Transform buildingParent)
        {
            // A taken triangle opens no build menu, so nothing can be bought for it.
            if (!buildSlots.IsFree(buildPoint.triangleIndex))
                return;

            // Destroy takes effect at the end of the frame, so the old buttons stay briefly while
            // the new ones are appended after them.
            foreach (UnityEngine.Transform child in actionList)
            {
                Destroy(child.gameObject);
            }

            ActionsService actionsService = new ActionsService();
            AllBuildingsData allBuildingsData = actionsService.GetBuildingData();

            foreach (var building in allBuildingsData.buildings)
            {
                // A building is skipped only when its save id is present and locked. For example,
                // an id that is present and unlocked is shown, an id that is present and locked is
                // skipped, and an id absent from the progress data is shown.
                if (gameProgressData.Current.ContainsId(building.unlockedSaveId))
                    if (gameProgressData.Current.IsUnlocked(building.unlockedSaveId) == false)
                        continue;

                // Build buttons are always priced from level 1 of each building's cost table.
                int level = 1;

                // Captured by the click closure so each button spawns its own building's prefab.
                SingleBuildingData buildingDataCopy = building;

                ActionButtonViewModel model = ActionButtonViewModelFactory.CreateAction(
                    building,
                    level,
                    () =>
                    {
                        Vector3 hitTriangleCenter = GeneralUtils.GetHitTriangleCenter(buildPoint);

                        // Keeps the triangle's center direction but scales it to the hit point's
                        // distance from the world origin. For example, a center at distance 9.8
                        // with a hit at distance 10 is moved out to length 10.
                        Vector3 buildPosition = GeneralUtils.ChangeMagnitude(hitTriangleCenter, buildPoint.point.magnitude);

                        // Checked again at click time; a taken triangle lists no buttons, so it is
                        // never charged.
                        if (!buildSlots.IsFree(buildPoint.triangleIndex))
                            return;

                        // The prefab is loaded by name from Resources under BuildingPrefabs and
                        // turned so its up axis follows the hit normal.
                        GameObject spawnedBuilding = Instantiate(Resources.Load("BuildingPrefabs/" + buildingDataCopy.prefabName),
                            buildPosition, Quaternion.FromToRotation(Vector3.up, buildPoint.normal)) as GameObject;

                        spawnedBuilding.transform.parent = buildingParent;

                        // Marks the triangle as taken, so later ShowBuildMenu calls for it return
                        // at once.
                        buildSlots.TakeSlot(buildPoint.triangleIndex, spawnedBuilding.gameObject);
                    });

                this.AddButtonToActionList(actionList, model);
            }

            actionsGameMenu.Show();
        }

        public void ShowActionsMenu(GameObject clickedTower)
        {
            if (clickedTower == null)
                return;

            foreach (UnityEngine.Transform child in actionList)
            {
                Destroy(child.gameObject);
            }

            // A tower may carry both interfaces; its upgrade buttons are listed first, then its
            // other actions.
            var iUpgradeActionsMenuData = clickedTower.GetComponent<IUpgradeActionsMenuData>();

            if (iUpgradeActionsMenuData != null)
            {
                List<Upgrading.UpgradeableComponents.IUpgrade> upgrades = iUpgradeActionsMenuData.GetUpgradeModels(towerUpgradeManager);

                foreach (var iUpgrade in upgrades)
                {
                    var item = ActionButtonViewModelFactory.CreateUpgradeAction(towerUpgradeManager, iUpgrade);
                    // The level label shows the component's current level, which is the same level
                    // that priced the button.
                    AddButtonToActionList(actionList, item, towerUpgradeManager.GetLevel(iUpgrade.GetComponent()));
                }
            }

            var iActionMenuData = clickedTower.GetComponent<IActionMenuData>();

            if (iActionMenuData != null)
            {
                List<ActionButtonViewModel> actions = iActionMenuData.GetActionMenuData();
                AddListToActions(actionList, actions);
            }

            actionsGameMenu.Show();
        }

        private void AddListToActions(RectTransform actionList, IEnumerable<ActionButtonViewModel> items)
        {
            foreach (ActionButtonViewModel item in items)
            {
                if (item != null)
                    this.AddButtonToActionList(actionList, item);
            }
        }

        private void AddButtonToActionList(RectTransform actionList, ActionButtonViewModel actionModel, int level = 1)
        {
            // The prefab must have a Level child and a Container child holding the Title,
            // GoldText, TitaniumText and WoodText texts.
            UnityEngine.Transform tempActionButton = Instantiate(this.actionButton);
            Text levelText = tempActionButton.FindChild("Level").GetComponent<Text>();
            levelText.text = level.ToString();

            UnityEngine.Transform container = tempActionButton.FindChild("Container");
            Text contentText = container.FindChild("Title").GetComponent<Text>();
            contentText.text = actionModel.Title;

            // Read once and captured by the click handler, so a click charges the amounts shown on
            // the button.
            int costGold = actionModel.UpgradeCost.Gold;
            int costTitanium = actionModel.UpgradeCost.Titanium;
            int costWood = actionModel.UpgradeCost.Wood;

            container.Find("GoldText").GetComponent<Text>().text = string.Empty + costGold;
            container.Find("TitaniumText").GetComponent<Text>().text = string.Empty + costTitanium;
            container.Find("WoodText").GetComponent<Text>().text = string.Empty + costWood;

            Button button = tempActionButton.GetComponent<Button>();

            button.onClick.AddListener(() =>
            {
                // Without enough funds nothing is bought and OnClick does not run. For example, a
                // cost of 50 gold with 30 gold gathered leaves resources unchanged, but the menu
                // still closes below.
                if (gatheredResources.HasFunds(costGold, costTitanium, costWood))
                {
                    gatheredResources.PurchaseIfPossible(costGold, costTitanium, costWood);
                    actionModel.OnClick();

                    GameLogic.InfoMessages.InfoMessageFactory.CreateToast("Purchased " + actionModel.Title, false);
                }

                if (this.OnActionMenuClosed != null)
                    this.OnActionMenuClosed();

                actionsGameMenu.Hide();
            });

            // Passing false keeps the prefab's local layout under the list instead of its world
            // position.
            button.transform.SetParent(actionList, false);
        }
    }
}
